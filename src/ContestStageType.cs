/*
 * Enum with no named members, so its values come from integer casts.
 */
namespace com.torvinex.wolf.config
{
	public enum ContestStageType
	{
	}
}
