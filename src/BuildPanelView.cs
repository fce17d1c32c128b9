using UnityEngine;
using UnityEngine.UI;

public class BuildPanelView : MonoBehaviour
{
    public BuildPanelManager BuildPanelmanager;
    public bool isMouseDown = true;

    public void Init()
    {
        BuildPanelmanager = this.gameObject.GetComponent<BuildPanelManager>();
    }
}
