// Stand-in for the raksha serialization runtime's reader: protobuf's wire format.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace raksha
{
    /// <summary>
    /// Gives a new item for a key of an element's message, or null for a key it does not know.
    /// </summary>
    public delegate RakshaItem ItemCreator(int _key);

    /// <summary>
    /// Reads the message in a byte range one key at a time; each Read method reads the value of
    /// the current key.
    /// </summary>
    public class ProtoInput
    {
        readonly byte[] buffer;
        readonly int end;
        int position;
        int key;
        int wireType;

        public ProtoInput(byte[] _buffer) : this(_buffer, 0, _buffer.Length)
        {
        }

        ProtoInput(byte[] _buffer, int _start, int _end)
        {
            buffer = _buffer;
            position = _start;
            end = _end;
        }

        /// <summary>
        /// Moves to the next key; false at the end of the message.
        /// </summary>
        internal bool NextKey(out int _key)
        {
            _key = 0;
            if (position >= end) return false;
            ulong tag = ReadVarint();
            key = _key = (int)(tag >> 3);
            wireType = (int)(tag & 7);
            return true;
        }

        public string ReadString()
        {
            int length = (int)ReadVarint();
            return Encoding.UTF8.GetString(buffer, Take(length), length);
        }

        public bool ReadBool()
        {
            return ReadVarint() != 0;
        }

        public float ReadFloat()
        {
            return BinaryPrimitives.ReadSingleLittleEndian(new ReadOnlySpan<byte>(buffer, Take(4), 4));
        }

        public uint ReadUint()
        {
            return (uint)ReadVarint();
        }

        public ulong ReadUlong()
        {
            return ReadVarint();
        }

        public int ReadIntZ()
        {
            return (int)ReadLongZ();
        }

        public long ReadLongZ()
        {
            ulong value = ReadVarint();
            return (long)(value >> 1) ^ -(long)(value & 1);
        }

        public string[] ReadStrings()
        {
            return ReadRepeated(ReadString);
        }

        public uint[] ReadUints()
        {
            return ReadRepeated(ReadUint);
        }

        public int[] ReadIntsZ()
        {
            return ReadRepeated(ReadIntZ);
        }

        /// <summary>
        /// Reads the nested message into the given item.
        /// </summary>
        public void ReadObject(RakshaItem _item)
        {
            _item.Read(ReadBlock());
        }

        public RakshaItem ReadObject(Type _type)
        {
            RakshaItem item = (RakshaItem)Activator.CreateInstance(_type);
            ReadObject(item);
            return item;
        }

        /// <summary>
        /// Creates the item with the first key of the nested message that the creator knows, then
        /// reads the whole message into it; null where the creator knows none of its keys.
        /// </summary>
        public RakshaItem ReadObject(Type _type, ItemCreator _creator)
        {
            ProtoInput block = ReadBlock();
            ProtoInput scan = new ProtoInput(buffer, block.position, block.end);
            RakshaItem item = null;
            int elementKey;
            while (item == null && scan.NextKey(out elementKey))
            {
                item = _creator(elementKey);
                scan.Skip();
            }
            if (item != null) item.Read(block);
            return item;
        }

        public Array ReadObjects(Type _type)
        {
            return ToArray(_type, ReadRepeated(() => ReadObject(_type)));
        }

        /// <summary>
        /// As ReadObject(Type, ItemCreator) for each element; an element that the creator knows no
        /// key of is left out.
        /// </summary>
        public Array ReadObjects(Type _type, ItemCreator _creator)
        {
            return ToArray(_type, ReadRepeated(() => ReadObject(_type, _creator)));
        }

        /// <summary>
        /// Passes over the current value by its wire type.
        /// </summary>
        public void Skip()
        {
            switch (wireType)
            {
                case 0: ReadVarint(); break;
                case 1: Take(8); break;
                case 2: Take((int)ReadVarint()); break;
                case 5: Take(4); break;
                default: throw new InvalidDataException("Unknown wire type " + wireType + " under key " + key);
            }
        }

        /// <summary>
        /// The current entry together with the entries right after it under the same key.
        /// </summary>
        T[] ReadRepeated<T>(Func<T> _read)
        {
            List<T> values = new List<T> { _read() };
            int current = key, start = position, next;
            while (NextKey(out next) && next == current)
            {
                values.Add(_read());
                start = position;
            }
            // The key that ended the run is read again by the message's own loop.
            position = start;
            return values.ToArray();
        }

        static Array ToArray(Type _type, RakshaItem[] _items)
        {
            RakshaItem[] kept = Array.FindAll(_items, item => item != null);
            Array array = Array.CreateInstance(_type, kept.Length);
            Array.Copy(kept, array, kept.Length);
            return array;
        }

        ProtoInput ReadBlock()
        {
            int length = (int)ReadVarint();
            int start = Take(length);
            return new ProtoInput(buffer, start, start + length);
        }

        ulong ReadVarint()
        {
            ulong value = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte b = buffer[Take(1)];
                value |= (ulong)(b & 0x7F) << shift;
                if (b < 0x80) return value;
            }
        }

        /// <summary>
        /// Moves past count bytes of the message and gives where they start.
        /// </summary>
        int Take(int _count)
        {
            if (_count < 0 || _count > end - position) throw new EndOfStreamException("The message ends inside a value");
            position += _count;
            return position - _count;
        }
    }
}
