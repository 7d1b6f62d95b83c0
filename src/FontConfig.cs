/*
 * Describes a font by id, font name and character string, plus lists of styles and sizes; ReadKey
 * decodes these key by key, and Write encodes them in key order 1 to 5.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class FontConfig : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string fontName = string.Empty;

		[DefaultValue("")]
		public string characters = string.Empty;
		public string[] styles = new string[0];
		public int[] sizes = new int[0];

		public FontConfig()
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
				this.fontName = _input.ReadString();
				break;
			case 3:
				this.characters = _input.ReadString();
				break;
			case 4:
				this.styles = _input.ReadStrings();
				break;
			case 5:
				// Sizes are read with ReadIntsZ to match WriteZ at key 5 in Write, so the two
				// calls must change together.
				this.sizes = _input.ReadIntsZ();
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
			if (!string.IsNullOrEmpty(this.fontName))
			{
				_output.Write(2, this.fontName);
			}
			if (!string.IsNullOrEmpty(this.characters))
			{
				_output.Write(3, this.characters);
			}
			// Both arrays go to the writer even when empty, unlike the three strings above.
			_output.Write(4, this.styles);
			_output.WriteZ(5, this.sizes);
		}
	}
}
