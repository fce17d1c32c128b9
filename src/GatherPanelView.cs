/*
 * Only caches the sibling GatherPanelManager component when Init is called; nothing more.
 */
using UnityEngine;

public class GatherPanelView : MonoBehaviour
{
    public GatherPanelManager GatherPanelmanager;

    public void Init()
    {
        GatherPanelmanager = this.gameObject.GetComponent<GatherPanelManager>();
    }
}
