/*
 * Turns any [Serializable] object graph into a byte array with BinaryFormatter and back again;
 * Deserialize returns a plain object that callers must test or cast, and it throws on bytes that
 * are not a complete serialized graph.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TestCommon
{
    /// <summary>
    /// 消息与字节数组之间的二进制序列化
    /// </summary>
    public class ObjectSerializer
    {
        public static byte[] Serialize(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object Deserialize(byte[] buffer)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}
