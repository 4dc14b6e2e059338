/*
 * Adds extension methods that turn IJson objects into JSON text with DataContractJsonSerializer
 * and back, and copy an object by a round trip through that text.
 */
using System;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace SylaBex
{
    /// <summary>
    /// 让对象具有JSON扩展的功能
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 对象序列化为string类型
        /// </summary>
        /// <param name="source">对象源</param>
        /// <returns>json格式的字符串</returns>
        public static string ToJson(this IJson source)
        {
            // The runtime type is passed on, so a subclass is serialized with its own members
            // rather than only those of the declared type.
            return ToJson(source, source.GetType());
        }

        /// <summary>
        /// 对象序列化为string类型
        /// </summary>
        /// <param name="source">对象源</param>
        /// <param name="type">类型</param>
        /// <returns>json格式的字符串</returns>
        public static string ToJson(this IJson source, Type type)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(type);
            using (Stream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, source);
                stream.Flush();
                // The stream is rewound before reading; otherwise the reader would start at the
                // end and return an empty string.
                stream.Position = 0;
                StreamReader reader = new StreamReader(stream);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 字符串反序列化为指定的对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="str">字符串对象</param>
        /// <returns>T对象</returns>
        public static T ParseJSON<T>(this string str)
        {

            // The string is handed to the serializer as UTF-16 bytes from Encoding.Unicode.
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(str)))
            {
                DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
                return (T)(dataContractJsonSerializer.ReadObject(stream));
            }
        }

        /// <summary>
        /// 深层复制
        /// </summary>
        public static T DeepClone<T>(this IJson Source) where T:IJson
        {
            // Only what the serializer writes survives the copy and T must match the serialized
            // shape; the result is built from text, so it shares no references with Source.
            string str = ToJson(Source);
            return ParseJSON<T>(str);
        }

    }
}
