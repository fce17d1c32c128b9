using UnityEngine;

public class DWnu : MonoBehaviour
{
    public int Zt;
}
