/*
 * Static helpers turn loosely typed values, such as database fields that may be null or DBNull,
 * into strings, ints, floats, decimals and dates, returning a caller-given default or a sentinel
 * instead of throwing. Date helpers use year 1, January 1 as the sentinel for "no date".
 * Conversions go through ToString and the current culture's parsing. The class also reads
 * appSettings entries and writes text files, reporting failure as an empty string or false.
 */
using System;
using System.Configuration;
using System.IO;

namespace Cobweb.GeneralInstaller.Assistant
{
	public abstract class CommonMethod
	{
        /// <summary>
        /// Same value as default(DateTime), so a real value of 0001-01-01 cannot be told apart from
        /// "no date".
        /// </summary>
        public static DateTime DateTimeNull
        {
            get { return new DateTime(1, 1, 1); }
        }
        public static string SafeGetStringFromObj(object o)
        {
            if (o == null)
                return "";

            if (o != DBNull.Value)
                return o.ToString();

            return "";
        }
        /// <summary>
        /// Parses the ToString form, so 12 and "12" both give 12, while "1.5", "abc" or a value
        /// above int.MaxValue give defaultValue.
        /// </summary>
        public static int SafeGetIntFromObj(object o, int defaultValue)
        {
			if (o == null || o == DBNull.Value)
				return defaultValue;

            int value = -1;
            if (!int.TryParse(o.ToString(), out value))
            {
                return defaultValue;
            }
            return value;
        }
        public static DateTime SafeGetDateTimeFromObj(object o)
        {
			if (o == null || o == DBNull.Value)
				return DateTimeNull;

            DateTime value = DateTimeNull;
            // On failure TryParse sets value to default(DateTime), which equals DateTimeNull, so
            // an unparsable input returns the sentinel.
            DateTime.TryParse(o.ToString(), out value);
            return value;
        }

		/// <summary>
        /// 根据时间类型返回指定格式的时间字符串，时间类型无效则返回空字符串
		/// </summary>
		/// <param name="textvalue"></param>
		/// <param name="format"></param>
		/// <returns></returns>
		public static string SafeGetDateTimeStringFromObjectByFormat(object textvalue, string format)
		{
			if (textvalue == null || textvalue == DBNull.Value)
				return string.Empty;

			DateTime mValue=CommonMethod.DateTimeNull;
			try
			{
				mValue = DateTime.Parse(textvalue.ToString());
			}
			catch (Exception)
			{
			}
			// A parse failure leaves the sentinel in place, so the result is ""; for example "abc"
			// gives "", while a parsable date with format "yyyy-MM-dd" gives that pattern.
			if (mValue != CommonMethod.DateTimeNull)
			{
				return mValue.ToString(format);
			}
			return "";
		}

       /// <summary>
       /// 从AppSettings取配置
       /// </summary>
       /// <param name="name"></param>
       /// <returns></returns>
        public static string GetAppSettingsValue(string name)
        {
            string r;
            try
            {
                // A missing key makes the indexer return null, and ToString then throws; the catch
                // turns that case, and any other failure, into "".
                r = ConfigurationManager.AppSettings[name].ToString();
            }
            catch
            {
                r = "";
            }
            return r;
        }

        /// <summary>
        /// 从object转换float，如果转换失败，就返回缺省值
        /// </summary>
        /// <param name="textvalue"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static float SafeGetFloatFromObject(object textvalue, float defaultvalue)
        {
            if (textvalue == null || textvalue == DBNull.Value)
                return defaultvalue;

            float num = defaultvalue;
            try
            {
                // Parsed as double in the current culture and then narrowed, so "3.5" gives 3.5f,
                // "abc" gives defaultvalue, and a number beyond float's range becomes infinity
                // instead of failing.
                num = (float)System.Convert.ToDouble(textvalue.ToString());
            }
            catch (Exception)
            {
            }
            return num;
        }

        /// <summary>
        /// 从string转换float，如果转换失败，就返回缺省值
        /// </summary>
        /// <param name="textvalue"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static float SafeGetFloatFromString(string textvalue, float defaultvalue)
        {
            if (String.IsNullOrEmpty(textvalue))
                return defaultvalue;

            float num = defaultvalue;
            try
            {
                num = (float)System.Convert.ToDouble(textvalue);
            }
            catch (Exception)
            {
            }
            return num;
        }


        public static decimal SafeGetDecimalFromObject(object objValue, decimal defaultvalue)
        {
            if (objValue == null || objValue == DBNull.Value)
                return defaultvalue;

            decimal num = defaultvalue;
            try
            {
                // Unlike the float helpers, the object itself is converted, so numeric types
                // convert directly and only strings are parsed; a format error, an overflow or an
                // invalid cast all give defaultvalue.
                num = System.Convert.ToDecimal(objValue);
            }
            catch (Exception)
            {
            }
            return num;
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="content"></param>
        /// <param name="encoding">指定编码,UTF8Encoding</param>
        /// <param name="append">是否追加到文件尾</param>
        /// <returns></returns>
        public static bool WriteFile(string filename, string content, System.Text.Encoding encoding, bool append)
        {
            //清除被占用的文件
            System.GC.Collect();
            // Collecting and waiting for finalizers lets unreferenced streams release their file
            // handles before the file is opened again.
            System.GC.WaitForPendingFinalizers();
            try
            {
                string p = Path.GetDirectoryName(filename);
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }
                // With append false an existing file is overwritten; with append true content is
                // added at the end.
                using (StreamWriter sw = new StreamWriter(filename, append, encoding))
                {
                    sw.Write(content);
                    sw.Flush();
                    sw.Close();
                }
                return true;
            }
            catch (Exception)
            {
                // Any path, permission or I/O exception, including one from creating the
                // directory, is reported only as false.
                return false;
            }
        }


	}
}
