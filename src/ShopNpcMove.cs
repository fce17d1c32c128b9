using UnityEngine;

/// <summary>
/// 客栈客人: waits with an order (isGoods, its menu row shopid); served, it dines for a while
/// and leaves; refused, it leaves at once.
/// </summary>
public class ShopNpcMove : MonoBehaviour
{
    public bool isGoods = true;//等待点菜
    public int shopid;//菜单

    /// <summary>
    /// type 1 dines for time seconds, then leaves; 0 leaves now.
    /// </summary>
    public void DoThing(int time, int type)
    {
        isGoods = false;
        if (type == 1)
        {
            Invoke("Leave", time);
        }
        else
        {
            Leave();
        }
    }

    private void Leave()
    {
        Destroy(gameObject);
    }
}
