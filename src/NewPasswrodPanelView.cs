/*
 * Sets up the new password panel. Init gets the NewPasswrodPanelManager, caches the two input
 * fields, the confirm button and three labels, and binds the confirm click to Enter on the
 * controller. It then fills the title, labels, placeholders and button caption through
 * Tools.StrHin.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewPasswrodPanelView : MonoBehaviour
{
    public NewPasswrodPanelManager NewPasswrodPanelmanager;
    /// <summary>
    /// 确认按钮
    /// </summary>
    public Button EnterBtn;
    /// <summary>
    /// 新密码输入框
    /// </summary>
    public InputField NewPasswordInput;
    /// <summary>
    /// 密码之前
    /// </summary>
    public InputField EnterPasswordInput;
    /// <summary>
    /// 标题
    /// </summary>
    public Text Title;
    /// <summary>
    /// 密码
    /// </summary>
    public Text Pass;
    /// <summary>
    /// 确认密码
    /// </summary>
    public Text PassT;

    public void Init()
    {
        NewPasswrodPanelmanager = this.gameObject.GetComponent<NewPasswrodPanelManager>();
        FindUI();
        EventBind();

        // The captions are set after FindUI because they write through the fields it assigns.
        Title.text = Tools.StrHin(653);
        Pass.text = Tools.StrHin(654);
        PassT.text = Tools.StrHin(655);

        // Each placeholder is the Placeholder child Text of its InputField, so renaming that child
        // breaks these lookups.
        NewPasswordInput.transform.Find("Placeholder").GetComponent<Text>().text = Tools.StrHin(548);
        EnterPasswordInput.transform.Find("Placeholder").GetComponent<Text>().text = Tools.StrHin(656);
        EnterBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(603);
    }

    public void FindUI()
    {
        NewPasswordInput = transform.Find("Bg/NewPasswordInput").GetComponent<InputField>();
        EnterPasswordInput = transform.Find("Bg/EnterPasswordInput").GetComponent<InputField>();
        EnterBtn = transform.Find("Bg/EnterBtn").GetComponent<Button>();
        Title = transform.Find("Bg/Image/Text").GetComponent<Text>();
        Pass = transform.Find("Bg/Pass").GetComponent<Text>();
        PassT = transform.Find("Bg/PassT").GetComponent<Text>();
    }
    public void EventBind()
    {
        EnterBtn.onClick.AddListener(NewPasswrodPanelmanager.NewPasswrodPanelctrl.Enter);
    }
}
