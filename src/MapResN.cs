using UnityEngine;

public class MapResN : MonoBehaviour
{

    public void ResN()
    {
    }
}
