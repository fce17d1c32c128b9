/*
 * Shows one equipment entry: on Start it hooks its Button to OnChick and sets up to three star
 * icons from Lv. A click is ignored for type 1, shows a hint unless sta is 2, and otherwise writes
 * id into the current account's weapon, clothing or back slot chosen by str. After a change, a
 * crouching player triggers MainPanelctrl.Skill, Tools.PlayerHurt and Tools.PlayerHZ are called,
 * and the equipment, main and account detail panels are refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipItem : MonoBehaviour
{
    public Button end;
    public int id;
    /// <summary>
    /// Chooses the slot in OnChick: 1 weapon, 2 clothing, 3 back. Any other value changes nothing,
    /// but the refresh steps still run.
    /// </summary>
    public int str;
    /// <summary>
    /// A value of 1 makes clicks do nothing.
    /// </summary>
    public int type;
    /// <summary>
    /// Clicks equip only when this is 2; any other value shows a hint.
    /// </summary>
    public int sta;
    /// <summary>
    /// Star level read once by StarShow at Start; later changes are not redrawn.
    /// </summary>
    public int Lv;

    // Start is called before the first frame update
    void Start()
    {
        end = gameObject.GetComponent<Button>();
        end.onClick.AddListener(OnChick);
        StarShow();
    }


    /// <summary>
    /// For Lv 2 to 19, all three stars use icons Tools.PlayerAccoutIcon(11) to (17). The base icon
    /// is 11 + (Lv - 2) / 3, and the first (Lv - 2) % 3 + 1 stars, from StarA on, use the next
    /// icon. For Lv 9: the base is 11 + 7 / 3 = 13, and 7 % 3 + 1 = 2 stars use 14, giving A 14, B
    /// 14, C 13.
    /// </summary>
    private void StarShow()
    {
      

        // Lv 1 leaves the stars as they are in the scene. Any other Lv activates all three, and a
        // Lv outside 2 to 19 keeps their existing sprites.
        if(Lv==1)
        {
            return;
        }
       

        // Find returns null for a missing child, so StarA, StarB and StarC must all exist unless
        // Lv is 1, or this line throws.
        transform.Find("StarA").gameObject.SetActive(true);
        transform.Find("StarB").gameObject.SetActive(true);
        transform.Find("StarC").gameObject.SetActive(true);

        GameObject StarA = transform.Find("StarA").gameObject;
        GameObject StarB = transform.Find("StarB").gameObject;
        GameObject StarC = transform.Find("StarC").gameObject;
        if (Lv==2)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(11);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(11);
        }
        else if (Lv ==3)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(11);
        }
        else if (Lv == 4)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
        }
        else if (Lv == 5)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
        }
        else if (Lv == 6)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(12);
        }
        else if (Lv == 7)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
        }
        else if (Lv == 8)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
        }
        else if (Lv == 9)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(13);
        }
        else if (Lv == 10)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
        }
        else if (Lv == 11)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
        }
        else if (Lv == 12)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(14);
        }
        else if (Lv == 13)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
        }
        else if (Lv == 14)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
        }
        else if (Lv == 15)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(15);
        }
        else if (Lv == 16)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
        }
        else if (Lv == 17)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(17);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
        }
        else if (Lv == 18)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(17);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(17);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(16);
        }
        else if (Lv == 19)
        {
            StarA.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(17);
            StarB.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(17);
            StarC.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(17);
        }

    }

    /// <summary>
    /// The type 1 check comes before the sta check, so such an entry returns silently with no hint.
    /// </summary>
    private void OnChick()
    {
        if (type == 1)
        {
            return;
        }

        else if (sta!= 2)
        {
            Tools.HinPanel(Tools.StrHin(601));
            return;
        }

        if (str == 1)
        {
            // Only the AcctonData entry whose Id equals Curret.AcctonDataId is changed, and only
            // its first AcctonArchive. Choosing the id already worn returns at once and skips
            // every refresh below.
            for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
            {
                if (DataManager._Instance.Curret.AcctonDataId == DataManager._Instance.Curret.AcctonData[i].Id)
                {
                    if(DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Weapon == id)
                    {
                        return;
                    }
                    DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Weapon = id;

                    for (int j = 0; j < DataManager._Instance.weapon.Count; j++)
                    {
                        if (DataManager._Instance.weapon[j].Id == id)
                        {
                            // WeaponType is copied from the first weapon-table entry with this id
                            // into UiManager's playerdata; if none matches, WeaponType keeps its
                            // old value.
                            UiManager._Instance.playerdata.AcctonArchive[0].WeaponType = DataManager._Instance.weapon[j].Type; break;
                        }
                    }
                    break;
                }
            }

        }
        else if (str == 2)
        {
            for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
            {
                if (DataManager._Instance.Curret.AcctonDataId == DataManager._Instance.Curret.AcctonData[i].Id)
                {  if (DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Clothing == id)
                        return;
                    DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Clothing = id;
                    break;
                }
            }
        }
        else if (str == 3)
        {
            for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
            {
                if (DataManager._Instance.Curret.AcctonDataId == DataManager._Instance.Curret.AcctonData[i].Id)
                {  if (DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Back == id)
                        return;
                    DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Back = id;
                    break;
                }
            }
        }

        // Reached after a change, and also with nothing changed when str is not 1 to 3 or no
        // account entry matched.
        if (UiManager._Instance.player.gameObject.transform.GetComponent<PlayerMoveAi>().switcher == Switch.Crouch)
        {
            //如果蹲伏释放技能
            UiManager._Instance.MainPanelManager.MainPanelctrl.Skill();
        }

        // Tools.PlayerHurt runs before the panels refresh, and Tools.PlayerHZ runs after them.
        Tools.PlayerHurt();
        UiManager._Instance.EquipPanelManager.EquipPanelctrl.Refresh();
        UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();

        // The account detail panel is refreshed only while UiManager._Instance.AccoutDesPanel
        // tests true.
        if(UiManager._Instance.AccoutDesPanel)
        {
            UiManager._Instance.AccoutDesPanelManager.AccoutDesPanelctrl.Refresh();
        }
        Tools.PlayerHZ();
    }

}
