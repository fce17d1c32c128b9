using System.Linq;
using UnityEngine;

/// <summary>
/// 船: aims at one of the enemies within its Range, the nearest at first; 2 and 3 take the one to
/// the left and to the right, and 1 fires, sinking the aimed one.
/// </summary>
public class ShipAi : MonoBehaviour
{
    public float Range = 10;
    public GameObject target;//瞄准的敌人

    public void ShipAtt(int type)
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy")
            .Where(e => Vector3.Distance(e.transform.position, transform.position) <= Range)
            .OrderBy(e => e.transform.position.x).ToArray();
        if (enemies.Length == 0)
        {
            target = null;
            return;
        }
        int at = System.Array.IndexOf(enemies, target);
        if (at < 0)
        {
            target = enemies.OrderBy(e => Vector3.Distance(e.transform.position, transform.position)).First();
            at = System.Array.IndexOf(enemies, target);
        }
        if (type == 2)
        {
            target = enemies[Mathf.Max(0, at - 1)];
        }
        else if (type == 3)
        {
            target = enemies[Mathf.Min(enemies.Length - 1, at + 1)];
        }
        else if (type == 1)
        {
            Destroy(target);
            target = null;
        }
    }
}
