/*
 * Battle kinds; only BTUnknown, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum BattleType
	{
		BTUnknown = 0,
	}
}
