using UnityEngine;

public class DWji : MonoBehaviour
{
    public int Zt;
}
