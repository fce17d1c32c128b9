/*
 * Only caches the sibling HintPanelManager component when Init is called.
 */
using UnityEngine;

public class HintPanelView : MonoBehaviour
{
    public HintPanelManager HintPanelmanager;

    public void Init()
    {
        HintPanelmanager = this.gameObject.GetComponent<HintPanelManager>();
    }
}
