/*
 * Plain data component: identity fields and the Id of the object it becomes.
 */
using System;
using UnityEngine;

public class BuildAi : MonoBehaviour
{
    public int Id;

    public int Type;


    public int Category;

    public int Name;

    //替换成的物件
    public int ReBuildId;

    public bool isResponse;
}
