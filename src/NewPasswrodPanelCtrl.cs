using UnityEngine;

/// <summary>
/// 新密码: the two inputs must be the same and not empty; the account then keeps the new
/// password and is saved.
/// </summary>
public class NewPasswrodPanelCtrl : MonoBehaviour
{
    public NewPasswrodPanelManager NewPasswrodPanelmanager;

    public void Init()
    {
        NewPasswrodPanelmanager = this.gameObject.GetComponent<NewPasswrodPanelManager>();
    }

    public void Enter()
    {
        string password = NewPasswrodPanelmanager.NewPasswrodPanelview.NewPasswordInput.text;
        if (string.IsNullOrEmpty(password))
        {
            Tools.HinPanel(Tools.StrHin(806));
            return;
        }
        if (password != NewPasswrodPanelmanager.NewPasswrodPanelview.EnterPasswordInput.text)
        {
            Tools.HinPanel(Tools.StrHin(807));
            return;
        }
        DataManager._Instance.Curret.Password = password;
        Tools.UpdateAccount(DataManager._Instance.Curret);
        Tools.HinPanel(Tools.StrHin(808));
        gameObject.SetActive(false);
    }
}
