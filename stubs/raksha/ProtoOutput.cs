// Stand-in for the raksha serialization runtime's writer: protobuf's wire format.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace raksha
{
    /// <summary>
    /// Writes keyed values; an array is one entry per element under one key, and an empty or null
    /// array writes nothing.
    /// </summary>
    public class ProtoOutput
    {
        readonly MemoryStream stream = new MemoryStream();

        public byte[] ToArray()
        {
            return stream.ToArray();
        }

        public void Write(int _key, string _value)
        {
            WriteBlock(_key, Encoding.UTF8.GetBytes(_value ?? string.Empty));
        }

        public void Write(int _key, bool _value)
        {
            WriteVarint(_key, _value ? 1UL : 0UL);
        }

        public void Write(int _key, float _value)
        {
            WriteTag(_key, 5);
            Span<byte> bytes = stackalloc byte[4];
            BinaryPrimitives.WriteSingleLittleEndian(bytes, _value);
            stream.Write(bytes);
        }

        public void Write(int _key, uint _value)
        {
            WriteVarint(_key, _value);
        }

        public void Write(int _key, ulong _value)
        {
            WriteVarint(_key, _value);
        }

        public void Write(int _key, RakshaItem _value)
        {
            ProtoOutput nested = new ProtoOutput();
            _value.Write(nested);
            WriteBlock(_key, nested.ToArray());
        }

        public void Write(int _key, RakshaItem[] _values)
        {
            if (_values == null) return;
            foreach (RakshaItem value in _values) Write(_key, value);
        }

        public void Write(int _key, string[] _values)
        {
            if (_values == null) return;
            foreach (string value in _values) Write(_key, value);
        }

        public void WriteZ(int _key, int _value)
        {
            WriteZ(_key, (long)_value);
        }

        public void WriteZ(int _key, long _value)
        {
            WriteVarint(_key, (ulong)((_value << 1) ^ (_value >> 63)));
        }

        public void WriteZ(int _key, int[] _values)
        {
            if (_values == null) return;
            foreach (int value in _values) WriteZ(_key, value);
        }

        void WriteTag(int _key, int _wireType)
        {
            WriteVarint((ulong)(((uint)_key << 3) | (uint)_wireType));
        }

        void WriteVarint(int _key, ulong _value)
        {
            WriteTag(_key, 0);
            WriteVarint(_value);
        }

        void WriteVarint(ulong _value)
        {
            for (; _value >= 0x80; _value >>= 7) stream.WriteByte((byte)(_value | 0x80));
            stream.WriteByte((byte)_value);
        }

        void WriteBlock(int _key, byte[] _bytes)
        {
            WriteTag(_key, 2);
            WriteVarint((ulong)_bytes.Length);
            stream.Write(_bytes, 0, _bytes.Length);
        }
    }
}
