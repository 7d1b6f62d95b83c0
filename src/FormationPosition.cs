/*
 * Stores one x,y point of a formation, with each coordinate under its own key.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class FormationPosition : RakshaItem
	{
		[DefaultValue(0.0f)]
		public float x;
		[DefaultValue(0.0f)]
		public float y;

		public FormationPosition()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.x = _input.ReadFloat();
				break;
			case 2:
				this.y = _input.ReadFloat();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Zero coordinates are not written, so a point at the origin encodes as nothing and
			// reads back as 0,0 from the field defaults.
			if (this.x != 0.0f)
			{
				_output.Write(1, this.x);
			}
			if (this.y != 0.0f)
			{
				_output.Write(2, this.y);
			}
		}
	}
}
