using UnityEngine;

public class GridItem : MonoBehaviour
{
    public int Id;
    public int Type;
}
