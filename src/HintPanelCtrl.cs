/*
 * Only caches the sibling HintPanelManager component when Init is called.
 */
using UnityEngine;

public class HintPanelCtrl : MonoBehaviour
{
    public HintPanelManager HintPanelmanager;

    public void Init()
    {
        HintPanelmanager = this.gameObject.GetComponent<HintPanelManager>();
    }
}
