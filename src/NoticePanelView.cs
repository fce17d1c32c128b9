/*
 * Links the notice view back to the manager on its own GameObject.
 */
using UnityEngine;

public class NoticePanelView : MonoBehaviour
{
    public NoticePanelManager NoticePanelmanager;

    public void Init()
    {
        NoticePanelmanager = this.gameObject.GetComponent<NoticePanelManager>();
    }
}
