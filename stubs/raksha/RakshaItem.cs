// Stand-in for the raksha serialization runtime's RakshaItem, written from its callers.
namespace raksha
{
    /// <summary>
    /// A record that reads and writes itself in the raksha wire format.
    /// </summary>
    public abstract class RakshaItem
    {
        /// <summary>
        /// The program's current database, which the program sets once it has its config.
        /// </summary>
        public static object db;

        protected abstract void ReadKey(int _key, ProtoInput _input);
        public abstract void Write(ProtoOutput _output);

        /// <summary>
        /// Hands each key of the message to ReadKey until the message ends.
        /// </summary>
        public void Read(ProtoInput _input)
        {
            int key;
            while (_input.NextKey(out key)) ReadKey(key, _input);
        }

        /// <summary>
        /// The current database as T, or null while none is set or it is of another type.
        /// </summary>
        protected static T GetDb<T>() where T : class
        {
            return db as T;
        }
    }
}
