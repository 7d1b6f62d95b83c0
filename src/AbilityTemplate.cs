/*
 * Config entry holding just an id, which GameConfig matches references against.
 */
namespace com.torvinex.wolf.config
{
	public class AbilityTemplate
	{
		public string id = string.Empty;
	}
}
