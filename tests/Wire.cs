/*
 * Test helpers write a RakshaItem to bytes through its Write method on a ProtoOutput, and rebuild
 * it by calling Read on a ProtoInput over those bytes. RoundTrip chains these two steps, and Hex
 * builds expected byte arrays from hex text.
 */
using System;
using System.Reflection;
using raksha;
using Xunit;

namespace com.torvinex.wolf.config.tests
{
    /// <summary>
    /// Writes and reads records as the program does, and compares their public fields deeply.
    /// </summary>
    static class Wire
    {
        public static byte[] Bytes(RakshaItem item)
        {
            ProtoOutput output = new ProtoOutput();
            item.Write(output);
            return output.ToArray();
        }

        /// <summary>
        /// A new record of the item's class, read from the item's bytes.
        /// </summary>
        public static RakshaItem RoundTrip(RakshaItem item)
        {
            // Needs a public parameterless constructor on the runtime class, or CreateInstance
            // throws.
            RakshaItem back = (RakshaItem)Activator.CreateInstance(item.GetType());
            back.Read(new ProtoInput(Bytes(item)));
            return back;
        }

        public static T Read<T>(byte[] bytes) where T : RakshaItem, new()
        {
            T item = new T();
            item.Read(new ProtoInput(bytes));
            return item;
        }

        /// <summary>
        /// Parts are joined before parsing, so a byte may straddle two parts; an odd total length
        /// or a non-hex character makes FromHexString throw.
        /// </summary>
        public static byte[] Hex(params string[] parts)
        {
            return Convert.FromHexString(string.Concat(parts));
        }

        public static void AssertFieldsEqual(object expected, object actual)
        {
            // Null matches only null.
            if (expected == null || actual == null)
            {
                Assert.Equal(expected, actual);
                return;
            }
            // Exact runtime types must match, so a subclass never equals its base.
            Assert.Equal(expected.GetType(), actual.GetType());
            if (expected is Array expectedArray)
            {
                Array actualArray = (Array)actual;
                Assert.Equal(expectedArray.Length, actualArray.Length);
                for (int i = 0; i < expectedArray.Length; i++) AssertFieldsEqual(expectedArray.GetValue(i), actualArray.GetValue(i));
            }
            else if (expected is RakshaItem)
            {
                // Walks only public instance fields, so properties and private fields go
                // unchecked.
                foreach (FieldInfo field in expected.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    AssertFieldsEqual(field.GetValue(expected), field.GetValue(actual));
            }
            else
            {
                Assert.Equal(expected, actual);
            }
        }
    }
}
