/*
 * Only caches the sibling FoundPanelManager component when Init is called.
 */
using UnityEngine;

public class FoundPanelCtrl : MonoBehaviour
{
    public FoundPanelManager FoundPanelmanager;

    public void Init()
    {
        FoundPanelmanager = this.gameObject.GetComponent<FoundPanelManager>();
    }
}
