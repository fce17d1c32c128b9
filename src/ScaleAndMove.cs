using UnityEngine;

/// <summary>
/// 镜头: istrue holds the camera still while building; BackRS puts the camera back where it
/// first followed the player from.
/// </summary>
public class ScaleAndMove : MonoBehaviour
{
    public bool istrue;
    private Quaternion rotation;
    private Vector3 offset;

    /// <summary>
    /// Runs after MainCameraNove.Init has placed the camera.
    /// </summary>
    void Start()
    {
        rotation = transform.rotation;
        offset = GetComponent<MainCameraNove>().pos;
    }

    public void BackRS()
    {
        transform.rotation = rotation;
        GetComponent<MainCameraNove>().pos = offset;
        transform.position = UiManager._Instance.player.transform.position + offset;
    }
}
