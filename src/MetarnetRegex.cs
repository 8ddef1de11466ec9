/// <summary>
/// Regular-expression helpers for Lua; the binding list registers the type, and no member is
/// called yet.
/// </summary>
public class MetarnetRegex
{
}
