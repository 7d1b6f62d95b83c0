/*
 * Holds friend and harvest settings whose field initializers double as defaults: ReadKey
 * overwrites only the fields whose keys arrive, and Write emits a field only when it differs from
 * its initializer, so a default value never appears in the output.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class FriendConfig : RakshaItem
	{
		/// <summary>
		/// Each default appears three times, in the DefaultValue attribute, in the initializer and
		/// in the comparison in Write, and all three must stay equal.
		/// </summary>
		[DefaultValue(79200000)]
		public long updateFriendsRefreshInterval = 79200000L;
		[DefaultValue(25)]
		public int serverFriendsLimit = 25;
		[DefaultValue(604800000)]
		public long friendActive = 604800000L;
		[DefaultValue(4)]
		public int harvestBaseCastleLevel = 4;
		[DefaultValue(79200000)]
		public long harvestFriendsRefreshInterval = 79200000L;
		[DefaultValue(1)]
		public int harvestCastleLevelIncrement = 1;
		public EnvironmentInt[] harvestTopFriendsMax = new EnvironmentInt[0];

		public FriendConfig()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.updateFriendsRefreshInterval = _input.ReadLongZ();
				break;
			case 2:
				this.serverFriendsLimit = _input.ReadIntZ();
				break;
			case 3:
				this.friendActive = _input.ReadLongZ();
				break;
			case 4:
				this.harvestBaseCastleLevel = _input.ReadIntZ();
				break;
			// Key 5 has no case here, so it falls to the default branch and is skipped.
			case 6:
				this.harvestFriendsRefreshInterval = _input.ReadLongZ();
				break;
			case 7:
				this.harvestCastleLevelIncrement = _input.ReadIntZ();
				break;
			case 8:
				this.harvestTopFriendsMax = (EnvironmentInt[])_input.ReadObjects(typeof(EnvironmentInt));
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (this.updateFriendsRefreshInterval != 79200000L)
			{
				_output.WriteZ(1, this.updateFriendsRefreshInterval);
			}
			// For example, a limit of 30 is written under key 2, while 25 is left out and reads
			// back as 25 from the initializer.
			if (this.serverFriendsLimit != 25)
			{
				_output.WriteZ(2, this.serverFriendsLimit);
			}
			if (this.friendActive != 604800000L)
			{
				_output.WriteZ(3, this.friendActive);
			}
			if (this.harvestBaseCastleLevel != 4)
			{
				_output.WriteZ(4, this.harvestBaseCastleLevel);
			}
			if (this.harvestFriendsRefreshInterval != 79200000L)
			{
				_output.WriteZ(6, this.harvestFriendsRefreshInterval);
			}
			if (this.harvestCastleLevelIncrement != 1)
			{
				_output.WriteZ(7, this.harvestCastleLevelIncrement);
			}
			if (this.harvestTopFriendsMax != null)
			{
				_output.Write(8, this.harvestTopFriendsMax);
			}
		}
	}
}
