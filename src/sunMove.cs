using UnityEngine;

/// <summary>
/// 太阳: while isOperation, sky runs from 0 to 360 through one day of DayTime seconds and turns
/// the sun with it; LiMove lights the player's lamp from 216 to 336, the night.
/// </summary>
public class sunMove : MonoBehaviour
{
    public bool isOperation = true;
    public float sky;//一天中的角度
    public float DayTime = 360;//一天的秒数

    void Update()
    {
        if (isOperation)
        {
            sky = (sky + Time.deltaTime * 360 / DayTime) % 360;
            transform.rotation = Quaternion.Euler(sky, -30, 0);
        }
    }
}
