/*
 * Config entry holding only an id, compared by GetAllianceRoleConfigById.
 */
namespace com.torvinex.wolf.config
{
	public class AllianceRole
	{
		public string id = string.Empty;
	}
}
