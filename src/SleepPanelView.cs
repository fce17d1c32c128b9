/*
 * Finds the sleep screen's parts and wires its six buttons to SleepPanelCtrl. Bg, Tips and
 * SleepBtn hang directly under the panel, so SleepBtn stays outside Bg. The power slider, face,
 * back button and four dream buttons are inside Bg.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sleep view: power bar and face, the sleep/wake button, the back button and the four dreams.
/// </summary>
public class SleepPanelView : MonoBehaviour
{
    public SleepPanelManager SleepPanelmanager;
    public GameObject Bg;//没睡时的界面
    public GameObject Tips;//睡觉提示
    public Slider Ep;
    public Text NowEp;
    public GameObject Face;
    public Button SleepBtn;
    public GameObject sz;//手指
    public Button BackBtn;
    public Button CmBtn;
    public Button QmBtn;
    public Button FtBtn;
    public Button LcBtn;

    public void Init()
    {
        SleepPanelmanager = this.gameObject.GetComponent<SleepPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Bg = transform.Find("Bg").gameObject;
        Tips = transform.Find("Tips").gameObject;
        // The finger marker sz is a child of SleepBtn, so the button is found first.
        SleepBtn = transform.Find("SleepBtn").GetComponent<Button>();
        sz = SleepBtn.transform.Find("sz").gameObject;
        Ep = transform.Find("Bg/Ep").GetComponent<Slider>();
        NowEp = transform.Find("Bg/Ep/NowEp").GetComponent<Text>();
        Face = transform.Find("Bg/Face").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        // The four dream buttons sit under Bg/Dream, and each has its own controller handler.
        CmBtn = transform.Find("Bg/Dream/Cm").GetComponent<Button>();
        QmBtn = transform.Find("Bg/Dream/Qm").GetComponent<Button>();
        FtBtn = transform.Find("Bg/Dream/Ft").GetComponent<Button>();
        LcBtn = transform.Find("Bg/Dream/Lc").GetComponent<Button>();
    }

    public void EventBind()
    {
        // Every handler is on SleepPanelctrl, which SleepPanelManager.Init adds before calling
        // this Init.
        SleepBtn.onClick.AddListener(SleepPanelmanager.SleepPanelctrl.Sleep);
        BackBtn.onClick.AddListener(SleepPanelmanager.SleepPanelctrl.Back);
        CmBtn.onClick.AddListener(SleepPanelmanager.SleepPanelctrl.CmDream);
        QmBtn.onClick.AddListener(SleepPanelmanager.SleepPanelctrl.QmDream);
        FtBtn.onClick.AddListener(SleepPanelmanager.SleepPanelctrl.FtDream);
        LcBtn.onClick.AddListener(SleepPanelmanager.SleepPanelctrl.LcDream);
    }
}
