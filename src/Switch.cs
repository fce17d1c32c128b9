/// <summary>
/// 玩家状态
/// </summary>
public enum Switch
{
    Normal,//平常
    Crouch,//蹲下技能
    Fight_Attack,//攻击中
}
