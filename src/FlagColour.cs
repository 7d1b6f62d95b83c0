/*
 * Pairs an id with a colour string, and each is read from and written to its own numbered key.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class FlagColour : RakshaItem
	{
		public string id = string.Empty;

		[DefaultValue("")]
		public string colour = string.Empty;

		public FlagColour()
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
				this.colour = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Unlike colour, id is written even when it is empty.
			_output.Write(1, this.id);
			// An empty colour is left out and reads back as the empty initializer.
			if (!string.IsNullOrEmpty(this.colour))
			{
				_output.Write(2, this.colour);
			}
		}
	}
}
