/*
 * Device platforms; only UnknownPlatform, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum DevicePlatform
	{
		UnknownPlatform = 0,
	}
}
