using UnityEngine;

public class sunMove : MonoBehaviour
{
    public bool isOperation = true;
    public float sky;
}
