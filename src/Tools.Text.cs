using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 文本与图标: texts by id from the language table, prop names and icons, the hint toasts, and
/// emptying a panel's list.
/// </summary>
public partial class Tools
{
    /// <summary>
    /// The language row's text; an id with no row shows the id itself.
    /// </summary>
    public static string StrHin(int Id)
    {
        for (int i = 0; i < DataManager._Instance.language.Count; i++)
        {
            if (DataManager._Instance.language[i].Id == Id)
            {
                return DataManager._Instance.language[i].Text;
            }
        }
        return Id.ToString();
    }

    /// <summary>
    /// 图标: the sprite named by the icon id.
    /// </summary>
    public static Sprite PlayerAccoutIcon(int Id)
    {
        return Resources.Load("Icon/" + Id, typeof(Sprite)) as Sprite;
    }

    /// <summary>
    /// 物品名字文本, or 0 when the prop has no row.
    /// </summary>
    public static int PropName(int Id)
    {
        for (int i = 0; i < DataManager._Instance.prop.Count; i++)
        {
            if (DataManager._Instance.prop[i].Id == Id)
            {
                return DataManager._Instance.prop[i].NameTX;
            }
        }
        return 0;
    }

    /// <summary>
    /// 物品图标, or 0 when the prop has no row.
    /// </summary>
    public static int PropIcon(int Id)
    {
        for (int i = 0; i < DataManager._Instance.prop.Count; i++)
        {
            if (DataManager._Instance.prop[i].Id == Id)
            {
                return DataManager._Instance.prop[i].IconId;
            }
        }
        return 0;
    }

    /// <summary>
    /// 清空列表: every child of the content goes at the end of the frame.
    /// </summary>
    public static void ClearChildren(Transform content)
    {
        for (int i = 0; i < content.childCount; i++)
        {
            Destroy(content.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// 提示
    /// </summary>
    public static void HinPanel(string str)
    {
        Hint("Bg/Text", str);
    }

    /// <summary>
    /// 金币提示
    /// </summary>
    public static void HinGoldPanel(string str)
    {
        Hint("Bg/Gold", str);
    }

    /// <summary>
    /// 经验提示
    /// </summary>
    public static void HinExpPanel(string str)
    {
        Hint("Bg/Exp", str);
    }

    /// <summary>
    /// Each message gets its own Hint panel on top of the Canvas, which goes away after tisnum
    /// seconds.
    /// </summary>
    private static void Hint(string path, string str)
    {
        Debug.Log(str);
        GameObject hint = Instantiate(Resources.Load("HintPanel") as GameObject, UiManager._Instance.Canvas.transform);
        hint.name = "HintPanel";
        hint.AddComponent<HintPanelManager>().Init();
        hint.transform.Find(path).GetComponent<Text>().text = str;
        Destroy(hint, tisnum);
    }
}
