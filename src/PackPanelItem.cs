using UnityEngine;

public class PackPanelItem : MonoBehaviour
{
    public int str;
    public int Num;
    public int Their;
    public int BuildID;
}
