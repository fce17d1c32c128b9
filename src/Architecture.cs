/*
 * Holds one placed building as saved: its position and rotation, its storage box's slot count and
 * contents, and the state of any production running in it.
 */
using System.Collections.Generic;

/// <summary>
/// 已放置的建筑
/// </summary>
public class Architecture
{
    public int ID;
    public float x;
    public float y;
    public float z;
    public float Rotx;
    public float Roty;
    public float Rotz;
    public int Grid;//箱子格数
    public List<AcctonProp> prop = new List<AcctonProp>();//箱子物品
    public int isManufacture;//0空闲 1生产中 2完成
    public int MakingObj;
    public int MakingNumberObj;
    public double MakingTime;
    public double UpTime;
}
