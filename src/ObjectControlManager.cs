using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 建筑控制
/// </summary>
public class ObjectControlManager : MonoBehaviour
{
    public int Id;//建筑id
    public int type;
    public int Category;
    public int ItemId;//物品
    public int ItemType;//物品类型
    public int Grid;//箱子格数
    public int BuilInt;//1 还没放下
    public Vector3 BuilPos;//放下的位置
    public GameObject go;
    public GameObject Building;//模型
    public GameObject BuildingSize;//占地
    public bool isNo;
    public bool isTarget;
    public bool Response;
    public bool isClock;
    public Button CountDownBtn;

    public void AttackPoint()
    {
    }
}
