using System.Collections.Generic;

/// <summary>
/// 账户: its characters and the one being played
/// </summary>
public class AcctonModel
{
    public string Password;//密码
    public int AcctonDataId;//当前角色
    public List<Data> AcctonData = new List<Data>();//角色
}
