/// <summary>
/// The game's store addresses.
/// </summary>
public class Ids
{
	public static string paid_url_package_name = "market://details?id=com.example.bikestunt";
}
