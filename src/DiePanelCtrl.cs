/*
 * Only finds the DiePanelManager on the same GameObject when Init runs.
 */
using UnityEngine;

public class DiePanelCtrl : MonoBehaviour
{
    public DiePanelManager DiePanelmanager;

    public void Init()
    {
        DiePanelmanager = this.gameObject.GetComponent<DiePanelManager>();
    }
}
