using UnityEngine;

public class DropNpcH : MonoBehaviour
{
    public GameObject go;
    public Vector3 p;
}
