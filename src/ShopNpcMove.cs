using UnityEngine;

public class ShopNpcMove : MonoBehaviour
{
    public bool isGoods;
    public int shopid;

    public void DoThing(int time, int type)
    {
    }
}
