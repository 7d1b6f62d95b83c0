namespace com.torvinex.wolf.config
{
	using raksha;

	/// <summary>
	/// Picks entities. It has no fields yet, so every key is skipped and nothing is written; a
	/// selector that was set still reads back set.
	/// </summary>
	public class EntitySelector : RakshaItem
	{
		public EntitySelector()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			_input.Skip();
		}

		public override void Write(ProtoOutput _output)
		{
		}
	}
}
