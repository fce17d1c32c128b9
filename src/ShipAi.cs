using UnityEngine;

public class ShipAi : MonoBehaviour
{

    public void ShipAtt(int type)
    {
    }
}
