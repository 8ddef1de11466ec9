/// <summary>
/// Commands of the game server's extension requests.
/// </summary>
public class RequestCode
{
	// Answered with SystemData, MainCode and MainKey
	public const string APPLICATION_VERSION = "ApplicationVersion";
	public const string GAME_CLIENT_LOGIN = "GameClientLogin";
	public const string GAME_SYSTEM_INFO = "GameSystemInfo";
}
