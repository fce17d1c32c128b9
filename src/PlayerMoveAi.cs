using UnityEngine;

/// <summary>
/// 玩家控制
/// </summary>
public class PlayerMoveAi : MonoBehaviour
{
    public Joystick end;//摇杆
    public float speed = 5;
    public GameObject go;//面对的物体
    public int GoId;//面对的物体id
    public Switch switcher;
    public bool isBusy;
    public bool isAttack;
    public bool isPlayerGatherL;
    public bool isStorageLocation;
    public LineRenderer Laser;//瞄准线

    public void Init()
    {
    }

    public void FindEBt()
    {
    }

    public void SkillRelease(bool type)
    {
    }

    public void PlayerAttack()
    {
    }

    public void PlayerWork()
    {
    }

    public void ShipWork()
    {
    }

    public void PlayerFish()
    {
    }

    public void Fish()
    {
    }

    public void StorageLocation()
    {
    }
}
