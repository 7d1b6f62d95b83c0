/*
 * Pairs an environment string with an int under keys 1 and 2. An empty string and zero are left
 * off the wire and read back as the field defaults.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class EnvironmentInt : RakshaItem
	{
		[DefaultValue("")]
		public string environment = string.Empty;
		[DefaultValue(0)]
		public int value;

		public EnvironmentInt()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.environment = _input.ReadString();
				break;
			case 2:
				// Zig-zag, so a negative such as -4 travels as the small varint 7.
				this.value = _input.ReadIntZ();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.environment))
			{
				_output.Write(1, this.environment);
			}
			if (this.value != 0)
			{
				_output.WriteZ(2, this.value);
			}
		}
	}
}
