using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 建筑控制: a building of the player's. In build mode a press selects it and a drag moves it
/// over the ground (the pointer's x and y are the ground's x and z); its timer shows how long its
/// production has left.
/// </summary>
public class ObjectControlManager : MonoBehaviour, IPointerDownHandler, IDragHandler
{
    public int Id;//建筑id
    public int type;//种类, 面对时的Opt
    public int Category;
    public int ItemId;//物品
    public int ItemType;//物品类型
    public int Grid;//箱子格数
    public int BuilInt;//1 还没放下
    public Vector3 BuilPos;//放下的位置
    public GameObject go;
    public GameObject Building;//选中时的显示
    public GameObject BuildingSize;//占地
    public bool isNo;
    public bool isTarget;//选中
    public bool Response = true;//建造时可以选中
    public bool isClock;//显示倒计时
    public Button CountDownBtn;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!UiManager._Instance.isBuild || !Response || UiManager._Instance.AtPresentObj != null || UiManager._Instance.OptForObject != null
            || !UiManager._Instance.BuildPanelManager.BuildPanelview.isMouseDown)
        {
            return;
        }
        UiManager._Instance.BuildPanelManager.BuildPanelctrl.Select(gameObject, true);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (UiManager._Instance.OptForObject != gameObject)
        {
            return;
        }
        transform.parent.position = new Vector3(Mathf.RoundToInt(eventData.position.x), transform.parent.position.y, Mathf.RoundToInt(eventData.position.y));
    }

    /// <summary>
    /// 攻击点: the spot in front of the building where it is met, after it turns.
    /// </summary>
    public void AttackPoint()
    {
        transform.Find("AttackPoint").position = transform.parent.position + transform.parent.forward * 1.5f;
    }

    /// <summary>
    /// The timer's text: the seconds left of the production, or empty when nothing is made.
    /// </summary>
    void Update()
    {
        if (!isClock || CountDownBtn == null)
        {
            return;
        }
        Architecture record = Tools.PlayerBuilding(Id, BuilPos);
        double now = new TimeSpan(DateTime.UtcNow.Ticks).TotalSeconds;
        string left = record == null || record.isManufacture != 1 ? "" : Math.Max(0, Math.Ceiling(record.MakingTime - now)) + "s";
        CountDownBtn.transform.Find("Text").GetComponent<Text>().text = left;
    }
}
