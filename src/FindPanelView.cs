/*
 * Only caches the sibling FindPanelManager component when Init is called.
 */
using UnityEngine;

public class FindPanelView : MonoBehaviour
{
    public FindPanelManager FindPanelmanager;

    public void Init()
    {
        FindPanelmanager = this.gameObject.GetComponent<FindPanelManager>();
    }
}
