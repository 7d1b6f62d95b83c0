/*
 * Names a formation and lists its positions as FormationPosition objects, which ReadKey decodes
 * from key 2 and Write encodes back.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class Formation : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;
		public FormationPosition[] positions = new FormationPosition[0];

		public Formation()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.id = _input.ReadString();
				break;
			case 2:
				this.positions = (FormationPosition[])_input.ReadObjects(typeof(FormationPosition));
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.id))
			{
				_output.Write(1, this.id);
			}
			// Only null is skipped, so an empty array is still passed to the writer.
			if (this.positions != null)
			{
				_output.Write(2, this.positions);
			}
		}
	}
}
