using UnityEngine;

public class Raise : MonoBehaviour
{
    public bool isGoods;
    public int Id;
}
