/*
 * Config entry holding only an id, found by GetBuildingById.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingTemplate
	{
		public string id = string.Empty;
	}
}
