/*
 * Holds a min and a max float, read by key and written only when nonzero.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class FloatRange : RakshaItem
	{
		[DefaultValue(0.0f)]
		public float min;
		[DefaultValue(0.0f)]
		public float max;

		public FloatRange()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.min = _input.ReadFloat();
				break;
			case 2:
				this.max = _input.ReadFloat();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// A missing key leaves the field at 0, so zero is not written; since -0.0f == 0.0f,
			// negative zero is also dropped and reads back as +0.
			if (this.min != 0.0f)
			{
				_output.Write(1, this.min);
			}
			if (this.max != 0.0f)
			{
				_output.Write(2, this.max);
			}
		}
	}
}
