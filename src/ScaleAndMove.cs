using UnityEngine;

/// <summary>
/// 镜头: istrue holds the camera still while building; once the camera is turned it follows the
/// player from where it was turned to; BackRS puts the camera back where it first followed the
/// player from.
/// </summary>
public class ScaleAndMove : MonoBehaviour
{
    public bool istrue;
    private Quaternion rotation;
    private Vector3 offset;
    private Vector3 turned;

    /// <summary>
    /// Runs after MainCameraNove.Init has placed the camera.
    /// </summary>
    void Start()
    {
        rotation = transform.rotation;
        offset = GetComponent<MainCameraNove>().pos;
        turned = transform.eulerAngles;
    }

    /// <summary>
    /// Runs before MainCameraNove.LateUpdate: a turn keeps the camera's new offset from the player.
    /// </summary>
    void Update()
    {
        if (transform.eulerAngles != turned)
        {
            turned = transform.eulerAngles;
            GetComponent<MainCameraNove>().pos = transform.position - UiManager._Instance.player.transform.position;
        }
    }

    public void BackRS()
    {
        transform.rotation = rotation;
        GetComponent<MainCameraNove>().pos = offset;
        transform.position = UiManager._Instance.player.transform.position + offset;
    }
}
