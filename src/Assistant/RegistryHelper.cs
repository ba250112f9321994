/*
 * Wraps the Windows registry for the installer, addressing a hive by an ERegPath value plus one
 * backslash-separated string whose last segment names a value or subkey. Each public method maps
 * the hive through GetRegistry, splits the string at its last backslash into a parent path and an
 * item name, opens or creates the parent, and acts on the item. Read and write report failure as
 * null or false instead of throwing, and close the keys they opened in finally blocks. ClearRegKey
 * uses only the parent path and removes every child key whose name begins with "Cobweb".
 */
using System;
using Microsoft.Win32;

namespace Cobweb.GeneralInstaller.Assistant
{
    /// <summary>
    /// Registry 注册表
    /// </summary>
    public enum ERegPath
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member and no case in
        /// GetRegistry.
        /// </summary>
        ClassesRoot = 1,

        CurrentConfig,

        CurrentUser,

        LocalMachine,

        Users
    }

    public class RegistryHelper
    {
        /// <summary>
        /// Returns the static root key for the hive; a value outside the five members leaves Reg
        /// null.
        /// </summary>
        private static RegistryKey GetRegistry(ERegPath _path)
        {
            RegistryKey Reg = null;
            switch (_path)
            {
                case ERegPath.ClassesRoot:
                    Reg = Registry.ClassesRoot;
                    break;
                case ERegPath.CurrentConfig:
                    Reg = Registry.CurrentConfig;
                    break;
                case ERegPath.CurrentUser:
                    Reg = Registry.CurrentUser;
                    break;
                case ERegPath.LocalMachine:
                    Reg = Registry.LocalMachine;
                    break;
                case ERegPath.Users:
                    Reg = Registry.Users;
                    break;
            }

            return Reg;
        }

        /// <summary>
        /// 读取注册表信息
        /// </summary>
        /// <param name="_path">路径</param>
        /// <param name="key">键值</param>
        /// <returns>如果存在该值，返回该值，否则返回null</returns>
        public static string ReadRegValue(ERegPath _path, string key)
        {
            string regValue = string.Empty;
            RegistryKey regPath = GetRegistry(_path);
            RegistryKey rPath = null;
            try
            {
                // For "Software\\Cobweb\\Version" the parent path is "Software\\Cobweb" and the
                // value name is "Version"; with no backslash LastIndexOf gives -1, Substring
                // throws, and the catch returns null.
                string sPath = key.Substring(0, key.LastIndexOf('\\'));
                rPath = regPath.OpenSubKey(sPath);
                string sItemName = key.Substring(key.LastIndexOf('\\') + 1);
                // A missing subkey makes OpenSubKey return null and a missing value makes GetValue
                // return null; either way the dereference throws and the method returns null
                // rather than an empty string.
                regValue = rPath.GetValue(sItemName).ToString();

            }
            catch (Exception ex)
            {
                //读取失败,返回null;
                return null;
            }
            finally
            {
                if (rPath != null)
                    rPath.Close();
                regPath.Close();
            }
            return regValue;
        }

        /// <summary>
        /// 写入注册表信息
        /// </summary>
        /// <param name="_path">路径</param>
        /// <param name="key">键值</param>
        /// <param name="_value">写入值</param>
        public static bool WriteRegKey(ERegPath _path, string key, string _value)
        {
            RegistryKey regPath = GetRegistry(_path);
            RegistryKey rPath = null;
            try
            {
                string sPath = key.Substring(0, key.LastIndexOf('\\'));
                // CreateSubKey opens the parent for writing, creating any missing keys along the
                // path, so writing never fails just because the path is absent.
                rPath = regPath.CreateSubKey(sPath);
                string sItemName = key.Substring(key.LastIndexOf('\\') + 1);
                // The string is stored under the item name, replacing any existing value of that
                // name.
                rPath.SetValue(sItemName, _value);
            }
            catch (Exception ex)
            {
                //写入失败
                return false;
            }
            finally
            {
                if (rPath != null)
                    rPath.Close();
                regPath.Close();
            }
            return true;
        }


        /// <summary>
        /// 删除注册表的子健
        /// </summary>
        /// <param name="key">子健</param>
        public static bool DeleteRegist(ERegPath _path, string key)
        {
            RegistryKey regPath = GetRegistry(_path);
            string sPath = key.Substring(0, key.LastIndexOf('\\'));
            RegistryKey rPath = null;
            try
            {
                // The second argument opens the parent writable, which DeleteSubKey needs.
                rPath = regPath.OpenSubKey(sPath, true);
                string sItemName = key.Substring(key.LastIndexOf('\\') + 1);
                // Removes only a leaf key; a subkey that still has children or does not exist
                // makes the call throw, which is reported as false.
                rPath.DeleteSubKey(sItemName);
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (rPath != null)
                    rPath.Close();
                regPath.Close();
            }
            return true;

        }

        /// <summary>
        /// 删除注册表的值
        /// </summary>
        /// <param name="key">值</param>
        public static bool DeleteRegistValue(ERegPath _path, string key)
        {
            RegistryKey regPath = GetRegistry(_path);
            string sPath = key.Substring(0, key.LastIndexOf('\\'));
            RegistryKey rPath = null;
            try
            {
                // Opened writable, since DeleteValue needs write access to the parent key.
                rPath = regPath.OpenSubKey(sPath, true);
                string sItemName = key.Substring(key.LastIndexOf('\\') + 1);

                // Throws if the value is absent, so deleting an already missing value returns
                // false.
                rPath.DeleteValue(sItemName);
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (rPath != null)
                    rPath.Close();
                regPath.Close();
            }
            return true;

        }



        /// <summary>
        /// Deletes each subkey of the parent path whose name starts with "Cobweb", ignoring case;
        /// the segment after the last backslash is not used.
        /// </summary>
        public static void ClearRegKey(ERegPath _path, string key)
        {
            string[] subKeys;

            RegistryKey regPath = GetRegistry(_path);
            string sPath = key.Substring(0, key.LastIndexOf('\\'));
            RegistryKey rPath = regPath.OpenSubKey(sPath, true);
            // A missing parent key means nothing to clear, so the method returns quietly.
            if (rPath == null)
                return;

            // Names are read once up front, so deleting keys inside the loop does not change the
            // array being iterated.
            subKeys = rPath.GetSubKeyNames();
           
            try
            {
                foreach (string s in subKeys)
                {
                    if (s.StartsWith("Cobweb", StringComparison.OrdinalIgnoreCase))
                    {
                        // DeleteSubKeyTree removes the key with all its descendants; if one
                        // deletion throws, the loop stops and keys already deleted stay deleted.
                        rPath.DeleteSubKeyTree(s);
                    }
                }
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                rPath.Close();
            }

        }
    }
}
