/*
 * Category button: Start wires its click so that str becomes the build panel's NowType and is
 * passed to RefreshTwo.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnItem : MonoBehaviour
{

    public int str;
    // Start is called before the first frame update
    Button go;
    void Start()
    {
        go = gameObject.GetComponent<Button>();
        go.onClick.AddListener(send);
    }

    private void send()
    {
        UiManager._Instance.BuildPanelManager.BuildPanelctrl.NowType = str;
       
        UiManager._Instance.BuildPanelManager.BuildPanelctrl.RefreshTwo(str);
    }

}
