/*
 * Saves objects of type T to files and loads them back, using either binary formatting or
 * XmlSerializer, and also turns objects into XML strings and back. Serialize and Deserialize pick
 * the private worker by the SerializeType value; the string methods are called directly. Failures
 * are swallowed: file writes return false, the XML string writer returns an empty string, and
 * every load returns default(T), which for reference types is null. Each file method closes its
 * stream in a finally block.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;


namespace Cobweb.GeneralInstaller.Assistant
{
    /// <summary>
    /// 序列化类型
    /// </summary>
    public enum SerializeType
    {
        /// <summary>
        /// Only two kinds exist, so the throwing else branches in the dispatchers are reached only
        /// by an integer cast to this enum.
        /// </summary>
        Binary,
        Xml
    }


    /// <summary>
    /// 对象的序列化和反序列化
    /// </summary>
    public class SerializeHelper<T>
    {
        #region 序列化&反序列化

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj">要序列化的对象</param>
        /// <param name="filename">存储文件路径</param>
        /// <param name="serializeTp">序列化类型</param>
        public static bool Serialize(T obj, string filename, SerializeType serializeTp)
        {
            // The exception message names T, though the case rejected is the serialization kind.
            if (serializeTp == SerializeType.Binary)
                return SerializeToBinary(obj, filename);
            else if (serializeTp == SerializeType.Xml)
                return SerializeToXml(obj, filename);
            else
                throw new Exception("The " + typeof(T).Name + " can not be support!");
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="filename">文件路径</param>
        /// <param name="serializeTp">序列化类型</param>
        public static T Deserialize(string filename, SerializeType serializeTp)
        {
            // Callers cannot tell a missing or unreadable file from a stored value equal to
            // default(T), since both return it.
            if (serializeTp == SerializeType.Binary)
                return DeserializeWithBinary(filename);
            else if (serializeTp == SerializeType.Xml)
                return DeserializeWithXml(filename);
            else
                throw new Exception("The " + typeof(T).Name + " can not be support!");
        }

        #endregion

        #region 序列化到本地

        #region  以Binary方式

        /// <summary>
        /// 序列化到本地(二进制)
        /// </summary>
        private static bool SerializeToBinary(T obj, string filename)
        {
            IFormatter serializer = new BinaryFormatter();
            Stream stream = null;

            try
            {
                // FileMode.Create truncates an existing file, and FileShare.None keeps other
                // handles off it until it is closed.
                stream = new FileStream(filename, FileMode.Create,
                    FileAccess.Write, FileShare.None);
                serializer.Serialize(stream, obj);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        #endregion

        #region 以Xml方式

        /// <summary>
        /// 以Xml格式序列化到本地
        /// </summary>
        private static bool SerializeToXml(T obj, string filename)
        {
            // Created before the try, so a bad path or a denied file throws to the caller instead
            // of returning false; the writer overwrites any existing file.
            TextWriter outStrm = new StreamWriter(filename);

            try
            {
                // XmlSerializer handles public members of T and needs a public parameterless
                // constructor, otherwise construction throws and false is returned.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(outStrm, obj);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (outStrm != null)
                    outStrm.Close();
            }
        }

        /// <summary>
        /// 通过XML序列化返回对象xml值。
        /// </summary>
        public static string SerializeToXml(T obj)
        {
            string str;
            try
            {
                //创建序列化对象
                XmlSerializer xs = new XmlSerializer(typeof(T));
                StringBuilder sb = new StringBuilder();
                //这里使用的是字符串流而不是文件
                StringWriter writer = new StringWriter(sb);
                // Writing through a StringWriter makes the XML declaration report utf-16, whatever
                // encoding is later used to store the string.
                xs.Serialize(writer, obj);
                writer.Close();
                str = sb.ToString();
            }
            catch
            {
                // Failure yields an empty string, unlike the file overload, which reports failure
                // as false.
                str = "";
            }
            return str;
        }

        #endregion

        #endregion

        #region 反序列化

        #region 以Binary方式

        /// <summary>
        /// 以Binary方式反序列化
        /// </summary>
        private static T DeserializeWithBinary(string filename)
        {
            IFormatter serializer = new BinaryFormatter();
            Stream stream = null;

            try
            {
                // Opened with FileShare.None, so a file held open elsewhere fails here and yields
                // default(T).
                stream = new FileStream(filename, FileMode.Open, FileAccess.Read,
                    FileShare.None);
                // If the stored object is not a T, the cast throws and the catch turns it into
                // default(T).
                return (T)serializer.Deserialize(stream);
            }
            catch
            {
                return default(T);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        #endregion

        #region 以Xml方式

        /// <summary>
        /// 以Xml方式反序列化
        /// </summary>
        private static T DeserializeWithXml(string filename)
        {
            TextReader stream = null;
            try
            {
                // A file written by the binary path is not valid XML, so reading it as Xml fails
                // and yields default(T).
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                stream = new StreamReader(filename);
                return (T)serializer.Deserialize(stream);
            }
            catch
            {
                return default(T);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// 通过XML反序列化为对象
        /// </summary>
        public static T DeserializeWithXML(string strXml)
        {
            // Parses XML text held in memory; it differs from the file-reading DeserializeWithXml
            // only in letter case, so both coexist as separate methods taking a string.
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(T));
                // A null string makes StringReader throw, which is caught and returned as
                // default(T).
                StringReader reader = new StringReader(strXml);
                return (T)xs.Deserialize(reader);
            }
            catch
            {
                return default(T);
            }
        }

        #endregion

        #endregion
    }
}
