/// <summary>
/// NPC: one row of DataManager's table.
/// </summary>
public class WorldNpc
{
}
