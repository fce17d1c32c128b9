using UnityEngine;

public class DropEnemy : MonoBehaviour
{
    public GameObject go;
}
