/*
 * Holds one string id, read from key 1 and written to key 1 only when it is not empty, so an empty
 * id reads back as the empty-string initializer.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using System.ComponentModel;

	public class FeedbackLayer : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		public FeedbackLayer()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.id = _input.ReadString();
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
		}
	}
}
