/*
 * HUD kinds; only NoHud, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum HudType
	{
		NoHud = 0,
	}
}
