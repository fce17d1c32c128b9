/*
 * Holds the capsule machine panel's widgets. Init caches the manager, then FindUI looks up the
 * prize image and count, four slot images with their counts and Ga buttons, and the pull and back
 * buttons. EventBind then routes each button to its controller method.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Capsule machine view: the top prize, the four slots with their reroll buttons, the pull and
/// back buttons.
/// </summary>
public class NiuPanelView : MonoBehaviour
{
    public NiuPanelManager NiuPanelmanager;
    public Image Prop;//大奖
    public Text PropN;
    /// <summary>
    /// Slots A to D each sit under their own Bg child, using the same Prop, Text and Ga names; the
    /// letter in each field name marks its slot.
    /// </summary>
    public Image PropA;
    public Image PropB;
    public Image PropC;
    public Image PropD;
    public Text APropN;
    public Text BPropN;
    public Text CPropN;
    public Text DPropN;
    public Button NiuBtn;//扭
    /// <summary>
    /// Each Ga button is bound to the controller method that ends in the same letter.
    /// </summary>
    public Button GaABtn;
    public Button GaBBtn;
    public Button GaCBtn;
    public Button GaDBtn;
    public Button BackBtn;

    public void Init()
    {
        NiuPanelmanager = this.gameObject.GetComponent<NiuPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Prop = transform.Find("Bg/Prop").GetComponent<Image>();
        // The prize count's text is a child of the prize image, while each slot's count sits
        // beside its image.
        PropN = transform.Find("Bg/Prop/Text").GetComponent<Text>();
        PropA = transform.Find("Bg/A/Prop").GetComponent<Image>();
        PropB = transform.Find("Bg/B/Prop").GetComponent<Image>();
        PropC = transform.Find("Bg/C/Prop").GetComponent<Image>();
        PropD = transform.Find("Bg/D/Prop").GetComponent<Image>();
        APropN = transform.Find("Bg/A/Text").GetComponent<Text>();
        BPropN = transform.Find("Bg/B/Text").GetComponent<Text>();
        CPropN = transform.Find("Bg/C/Text").GetComponent<Text>();
        DPropN = transform.Find("Bg/D/Text").GetComponent<Text>();
        GaABtn = transform.Find("Bg/A/Ga").GetComponent<Button>();
        GaBBtn = transform.Find("Bg/B/Ga").GetComponent<Button>();
        GaCBtn = transform.Find("Bg/C/Ga").GetComponent<Button>();
        GaDBtn = transform.Find("Bg/D/Ga").GetComponent<Button>();
        NiuBtn = transform.Find("Bg/NiuBtn").GetComponent<Button>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        // The manager's controller must be set before this runs, because each delegate is made
        // from that instance at bind time.
        NiuBtn.onClick.AddListener(NiuPanelmanager.NiuPanelctrl.NiuD);
        GaABtn.onClick.AddListener(NiuPanelmanager.NiuPanelctrl.GaA);
        GaBBtn.onClick.AddListener(NiuPanelmanager.NiuPanelctrl.GaB);
        GaCBtn.onClick.AddListener(NiuPanelmanager.NiuPanelctrl.GaC);
        GaDBtn.onClick.AddListener(NiuPanelmanager.NiuPanelctrl.GaD);
        BackBtn.onClick.AddListener(NiuPanelmanager.NiuPanelctrl.Back);
    }
}
