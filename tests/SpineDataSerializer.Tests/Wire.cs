/*
 * Saves a value to a byte array and loads bytes into a new or existing object, all through one
 * shared SpineDataSerializer.
 */
using System;
using System.IO;

namespace SpineDataSerializerTests
{
    // Writes and reads values through the library as a caller does.
    internal static class Wire
    {
        internal static readonly SpineDataSerializer Model = new SpineDataSerializer();

        internal static byte[] Save(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Model.Serialize(stream, value);
                return stream.ToArray();
            }
        }

        internal static object Load(byte[] bytes, object existing, Type type)
        {
            using (MemoryStream stream = new MemoryStream(bytes)) return Model.Deserialize(stream, existing, type);
        }

        /// <summary>
        /// The root type is T, not the value's runtime type, so RoundTrip&lt;Timeline&gt;(new
        /// RotateTimeline()) reads through Timeline.
        /// </summary>
        internal static T RoundTrip<T>(T value) => (T)Load(Save(value), null, typeof(T));
    }
}
