/*
 * Only caches the sibling NewRegPanelManager component when Init is called.
 */
using UnityEngine;

public class NewRegPanelView : MonoBehaviour
{
    public NewRegPanelManager NewRegPanelmanager;

    public void Init()
    {
        NewRegPanelmanager = this.gameObject.GetComponent<NewRegPanelManager>();
    }
}
