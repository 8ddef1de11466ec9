using System.Text.RegularExpressions;

/// <summary>
/// Checks on address strings.
/// </summary>
public class RalvitorRegex
{
	private static readonly Regex IPv4 = new Regex(@"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\z");

	/// <summary>
	/// True for a dotted IPv4 address such as "127.0.0.1"; false for a host name.
	/// </summary>
	public static bool IsIPv4(string input)
	{
		return input != null && IPv4.IsMatch(input);
	}
}
