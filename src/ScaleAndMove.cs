using UnityEngine;

public class ScaleAndMove : MonoBehaviour
{
    public bool istrue;

    public void BackRS()
    {
    }
}
