/*
 * A min and max int under keys 1 and 2, zig-zag encoded so negatives stay short. A zero bound is
 * not written and reads back as zero.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class IntRange : RakshaItem
	{
		[DefaultValue(0)]
		public int min;
		[DefaultValue(0)]
		public int max;

		public IntRange()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.min = _input.ReadIntZ();
				break;
			case 2:
				this.max = _input.ReadIntZ();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (this.min != 0)
			{
				_output.WriteZ(1, this.min);
			}
			if (this.max != 0)
			{
				_output.WriteZ(2, this.max);
			}
		}
	}
}
