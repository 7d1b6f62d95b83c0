namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Picks buildings; like EntitySelector, it has no fields yet.
	/// </summary>
	public class BuildingSelector : EntitySelector
	{
	}
}
