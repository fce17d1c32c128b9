/*
 * Only caches the sibling GuidePanelManager component when Init is called.
 */
using UnityEngine;

public class GuidePanelView : MonoBehaviour
{
    public GuidePanelManager GuidePanelmanager;

    public void Init()
    {
        GuidePanelmanager = this.gameObject.GetComponent<GuidePanelManager>();
    }
}
