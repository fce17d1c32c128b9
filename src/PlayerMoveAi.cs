using UnityEngine;

/// <summary>
/// 玩家控制: moves the player by the joystick, keeps the object it faces (what the trigger of
/// its Find child meets) and tells the HUD its kind, and carries out the HUD's actions on it.
/// </summary>
public class PlayerMoveAi : MonoBehaviour
{
    public Joystick end;//摇杆
    public float speed = 5;
    public GameObject go;//面对的物体
    public int GoId;//面对的物体id
    public Switch switcher;
    public bool isBusy;//睡觉 钓鱼时不能动
    public bool isAttack;
    public bool isPlayerGatherL;//采集中
    public bool isStorageLocation;//位置已保存
    public LineRenderer Laser;//瞄准线
    private SphereCollider eye;

    public void Init()
    {
        eye = transform.Find("Find").GetComponent<SphereCollider>();
        switcher = Switch.Normal;
    }

    /// <summary>
    /// Up on the stick is up on the screen, so the input turns with the camera.
    /// </summary>
    void Update()
    {
        if (end == null || isBusy)
        {
            return;
        }
        Vector3 input = new Vector3(end.Horizontal, 0, end.Vertical);
        if (input.sqrMagnitude < 0.0001f)
        {
            return;
        }
        Vector3 dir = Quaternion.Euler(0, Camera.main.transform.eulerAngles.y, 0) * input;
        transform.position += dir * speed * Time.deltaTime;
        transform.rotation = Quaternion.LookRotation(dir);
    }

    void FixedUpdate()
    {
        if (eye != null && !isBusy)
        {
            FindEBt();
        }
    }

    /// <summary>
    /// 寻找面对的物体: the nearest object with a kind that the Find trigger meets; when it changes
    /// the HUD gets its kind as Opt and redraws the tool.
    /// </summary>
    public void FindEBt()
    {
        GameObject best = null;
        float near = float.MaxValue;
        foreach (Collider c in Physics.OverlapSphere(eye.transform.position, eye.radius))
        {
            if (c.transform.IsChildOf(transform) || c.gameObject.layer == 22 || Kind(c.gameObject) == 0)
            {
                continue;
            }
            float d = Vector3.Distance(c.transform.position, eye.transform.position);
            if (d < near)
            {
                near = d;
                best = c.gameObject;
            }
        }
        // A destroyed object equals null under ==, so it must be let go of here.
        if (ReferenceEquals(best, go))
        {
            return;
        }
        go = best;
        GoId = best == null ? 0 : Id(best);
        MainPanelCtrl main = UiManager._Instance.MainPanelManager.MainPanelctrl;
        main.Opt = best == null ? 0 : Kind(best);
        // A workshop's category is the kind of recipe it makes.
        if (best != null && best.TryGetComponent(out ObjectControlManager building))
        {
            main.Type = building.Category;
        }
        main.RefTool();
    }

    /// <summary>
    /// 物体种类, the Opt that PlayerGo acts on: 1 an enemy, 2 a gatherable, 18 an inn guest, 19
    /// livestock, 23 an NPC to hire, 24 a familiar, 17 another NPC; a world fixture (BuildAi) or a
    /// placed building (ObjectControlManager) gives its own type; 0 is nothing to act on.
    /// </summary>
    private static int Kind(GameObject g)
    {
        if (g.CompareTag("Enemy")) return 1;
        if (g.TryGetComponent(out BotanyInteraction botany)) return 2;
        if (g.TryGetComponent(out ShopNpcMove guest)) return 18;
        if (g.TryGetComponent(out Raise raise)) return 19;
        if (g.TryGetComponent(out NpcMoveAi npc)) return npc.Category == 8 ? 23 : npc.Category == 9 ? 24 : 17;
        if (g.TryGetComponent(out BuildAi fixture)) return fixture.Type;
        if (g.TryGetComponent(out ObjectControlManager building)) return building.type;
        return 0;
    }

    private static int Id(GameObject g)
    {
        if (g.TryGetComponent(out BotanyInteraction botany)) return botany.Id;
        if (g.TryGetComponent(out ShopNpcMove guest)) return guest.shopid;
        if (g.TryGetComponent(out Raise raise)) return raise.Id;
        if (g.TryGetComponent(out NpcMoveAi npc)) return npc.Id;
        if (g.TryGetComponent(out BuildAi fixture)) return fixture.Id;
        if (g.TryGetComponent(out ObjectControlManager building)) return building.Id;
        return 0;
    }

    /// <summary>
    /// 技能: true crouches, false stands up again.
    /// </summary>
    public void SkillRelease(bool type)
    {
        switcher = type ? Switch.Crouch : Switch.Normal;
        GetComponent<Animator>().SetBool("Crouch", type);
    }

    /// <summary>
    /// 攻击: one blow at the faced enemy, which falls when the blow lands half a second later.
    /// </summary>
    public void PlayerAttack()
    {
        if (go == null || isAttack)
        {
            return;
        }
        isAttack = true;
        switcher = Switch.Fight_Attack;
        GetComponent<Animator>().SetBool("Attack", true);
        Invoke("AttackEnd", 0.5f);
    }

    private void AttackEnd()
    {
        isAttack = false;
        switcher = Switch.Normal;
        GetComponent<Animator>().SetBool("Attack", false);
        if (go != null && go.CompareTag("Enemy"))
        {
            Destroy(go);
            go = null;
            UiManager._Instance.MainPanelManager.MainPanelctrl.Opt = 0;
            UiManager._Instance.MainPanelManager.MainPanelctrl.RefTool();
        }
    }

    /// <summary>
    /// 劳作: gathers once from the faced object when the bag has room and the player has the
    /// power, the tool, the props and the talent that it asks for.
    /// </summary>
    public void PlayerWork()
    {
        Work(true);
    }

    /// <summary>
    /// 船上劳作: as PlayerWork, the ship standing for the tool.
    /// </summary>
    public void ShipWork()
    {
        Work(false);
    }

    private void Work(bool needTool)
    {
        if (go == null || isBusy || !go.TryGetComponent(out BotanyInteraction botany))
        {
            return;
        }
        Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
        if (UiManager._Instance.playerdata.AcctonProp.Count >= a.GridNumber)
        {
            UiManager._Instance.MainPanelManager.MainPanelctrl.PackFull();
            Tools.HinPanel(Tools.StrHin(673));
        }
        else if (a.PlayerPower < botany.CostEp)
        {
            Tools.HinPanel(Tools.StrHin(513));
        }
        else if (needTool && botany.ToolId != 0 && a.Tool != botany.ToolId)
        {
            Tools.HinPanel(Tools.StrHin(801));
        }
        else if (botany.PropId != 0 && !Tools.PlayerPackMackNumber(botany.PropId, botany.PropQTY))
        {
            Tools.HinPanel(Tools.StrHin(802));
        }
        else if (!Talent(botany.TalentLv))
        {
            Tools.HinPanel(Tools.StrHin(803));
        }
        else
        {
            isPlayerGatherL = true;
            botany.BotanyOne();
            isPlayerGatherL = false;
        }
    }

    /// <summary>
    /// The study row's talent at its level or higher; 0 asks for nothing.
    /// </summary>
    private static bool Talent(int studyId)
    {
        if (studyId == 0)
        {
            return true;
        }
        Study study = DataManager._Instance.study.Find(s => s.Id == studyId);
        return study != null && UiManager._Instance.playerdata.Talentdata.Exists(t => t.ID == study.Type && t.Lv >= study.Lv);
    }

    /// <summary>
    /// 钓鱼: casts the line (fish 1); a fish bites after two to five seconds (fish 2) and gets
    /// away if it is not reeled in within two seconds.
    /// </summary>
    public void PlayerFish()
    {
        MainPanelCtrl main = UiManager._Instance.MainPanelManager.MainPanelctrl;
        if (main.fish != 0)
        {
            return;
        }
        main.fish = 1;
        isBusy = true;
        Invoke("Bite", Random.Range(2, 6));
    }

    private void Bite()
    {
        UiManager._Instance.MainPanelManager.MainPanelctrl.fish = 2;
        Invoke("FishEnd", 2f);
    }

    /// <summary>
    /// 收杆: at a bite (fish 2) the pond gives one of its fish (fish 3) and the line comes in.
    /// </summary>
    public void Fish()
    {
        MainPanelCtrl main = UiManager._Instance.MainPanelManager.MainPanelctrl;
        if (main.fish != 2)
        {
            return;
        }
        CancelInvoke("FishEnd");
        main.fish = 3;
        System.Collections.Generic.List<Fish> catches = DataManager._Instance.fish.FindAll(f => f.Id == GoId);
        if (catches.Count > 0)
        {
            Tools.PlayerGatherTWO(catches[Random.Range(0, catches.Count)].PropId, 1);
            main.NumRefresh();
        }
        Invoke("FishEnd", 1f);
    }

    private void FishEnd()
    {
        UiManager._Instance.MainPanelManager.MainPanelctrl.fish = 0;
        isBusy = false;
    }

    /// <summary>
    /// 保存位置: the player's place in the archive, once until the flag is cleared.
    /// </summary>
    public void StorageLocation()
    {
        if (isStorageLocation)
        {
            return;
        }
        Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
        a.PlaceX = transform.position.x;
        a.PlaceY = transform.position.y;
        a.PlaceZ = transform.position.z;
        isStorageLocation = true;
    }
}
