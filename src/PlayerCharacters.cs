/// <summary>
/// 玩家角色: the player's role as the server knows it; RoleullUin is the role's unique id, the
/// user id of the logs. One instance, made on first use.
/// </summary>
public class PlayerCharacters
{
    private static PlayerCharacters instance;
    public static PlayerCharacters Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PlayerCharacters();
            }
            return instance;
        }
    }

    public ulong RoleullUin;
}
