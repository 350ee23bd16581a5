using System.Text;
using Google.Protobuf;

namespace Branelor
{
    /// <summary>
    /// Conversions between bytes and text or protobuf messages.
    /// </summary>
    public static class TextUtils
    {
        /// <summary>
        /// Parses length bytes of data from offset into msg and returns msg.
        /// </summary>
        public static T GetProtobufMessage<T>(this T msg, byte[] data, int offset, int length) where T : IMessage
        {
            msg.MergeFrom(data, offset, length);
            return msg;
        }

        /// <summary>
        /// Parses all of data into msg and returns msg.
        /// </summary>
        public static T GetProtobufMessage<T>(this T msg, byte[] data) where T : IMessage
        {
            msg.MergeFrom(data);
            return msg;
        }

        /// <summary>
        /// The serialized protobuf bytes of msg.
        /// </summary>
        public static byte[] GetBytes(this IMessage msg)
        {
            return msg.ToByteArray();
        }

        public static string GetStringAscii(byte[] data)
        {
            return Encoding.ASCII.GetString(data);
        }

        public static string GetStringUtf8(byte[] data)
        {
            return Encoding.UTF8.GetString(data);
        }

        public static byte[] GetBytesUtf8(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }
    }
}
