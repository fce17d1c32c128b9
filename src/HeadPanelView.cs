/*
 * Only caches the sibling HeadPanelManager component when Init is called.
 */
using UnityEngine;

public class HeadPanelView : MonoBehaviour
{
    public HeadPanelManager HeadPanelmanager;

    public void Init()
    {
        HeadPanelmanager = this.gameObject.GetComponent<HeadPanelManager>();
    }
}
