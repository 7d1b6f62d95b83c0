/*
 * Config entry holding only an id, found by GetPlayerSwitcheById.
 */
namespace com.torvinex.wolf.config
{
	public class PlayerSwitch
	{
		public string id = string.Empty;
	}
}
