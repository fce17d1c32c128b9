/*
 * Only finds the ArchivePanelManager on the same GameObject when Init runs.
 */
using UnityEngine;

public class ArchivePanelCtrl : MonoBehaviour
{
    public ArchivePanelManager ArchivePanelmanager;

    public void Init()
    {
        ArchivePanelmanager = this.gameObject.GetComponent<ArchivePanelManager>();
    }
}
