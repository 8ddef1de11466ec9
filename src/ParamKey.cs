/// <summary>
/// Names of the values exchanged with the game server: the parameters of the SFS events, and the
/// fields of the game's requests and answers.
/// </summary>
public class ParamKey
{
	// Parameters of the SFS events
	public const string SUCCESS = "success";
	public const string REASON = "reason";
	public const string COMMAND = "cmd";
	public const string PARAMS = "params";

	// Signed parameters (see NetworkManager.NewParameters): the sender, the request in binary form and its check code
	public const string COMMAND_FROM = "From";
	public const string COMMAND_DATA = "Data";
	public const string COMMAND_CODE = "Code";

	// Fields of the requests and answers
	public const string REQUEST_KEY = "RequestKey";
	public const string SELF_DATA_CHANGE = "SelfDataChange";
	public const string USER_DB_ID = "ID";
	public const string USER_NICKNAME = "NickName";
	public const string USER_MD5 = "MD5";
	public const string DEVICE_PLATFORM = "Platform";
	public const string DEVICE_NAME = "DeviceName";
	public const string DEVICE_IDENTIFIER = "DeviceId";
}
