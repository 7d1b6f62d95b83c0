using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Base of the requirement records. Its id, which GameConfig looks requirements up by, is the
    /// one base field; each subclass nests its own fields under its own key.
    /// </summary>
    public abstract class RequirementTemplate : RakshaItem
    {
        #region properties
        [DefaultValue("")]
        public string id = string.Empty;
        #endregion

        #region implementation protobuf
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: id = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            // An empty id is omitted and reads back as the empty-string initializer.
            if (!string.IsNullOrEmpty(id)) _output.Write(1, id);
        }
        #endregion

    }
}
