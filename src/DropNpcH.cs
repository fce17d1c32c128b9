using UnityEngine;

/// <summary>
/// 飞出的生物: rises from the gathered object go by p, then can be met.
/// </summary>
public class DropNpcH : MonoBehaviour
{
    public GameObject go;//来源
    public Vector3 p;//飞出的位移
    private Vector3 target;

    void Start()
    {
        target = transform.position + p;
    }

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, target, 2 * Time.deltaTime);
        if (Vector3.Distance(transform.position, target) < 0.01f)
        {
            GetComponent<BoxCollider>().enabled = true;
            enabled = false;
        }
    }
}
