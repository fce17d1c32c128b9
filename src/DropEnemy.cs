using UnityEngine;

/// <summary>
/// 掉落的敌人: comes out of the gathered object go, and after a second can be met and fought.
/// </summary>
public class DropEnemy : MonoBehaviour
{
    public GameObject go;//来源
    private float time = 1f;

    void Update()
    {
        time -= Time.deltaTime;
        if (time <= 0)
        {
            gameObject.tag = "Enemy";
            GetComponent<BoxCollider>().enabled = true;
            enabled = false;
        }
    }
}
