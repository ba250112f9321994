/*
 * Describes one installable application: its name, main process, executable, version, package
 * download address and a strong-update flag. It is saved and loaded as XML through
 * SerializeHelper. CompareVersion checks this definition's Version against another dotted version
 * string, so a caller can tell whether this package is newer.
 */
using System;
using Cobweb.GeneralInstaller.Assistant;

namespace Cobweb.GeneralInstaller
{
    [Serializable]
    public class AppDefinition
    {
        public string ApplicationName { set; get; }

        public string Description { set; get; }

        public string MainProcessName { set; get; }

        public string ApplicationExecuteFileName { set; get; }

        public string Version { set; get; }

        public string PackageDownloadUrl { set; get; }

        public bool StrongUpdate { set; get; }

        public AppDefinition()
        { }

        /// <summary>
        /// Returns 1 when Version is higher than oldVersion, -1 when it is lower and 0 when they
        /// are equal. Both strings must be non-null. Parts compare as integers, so a Version of 1.2
        /// against 1.10 compares 2 with 10 and returns -1.
        /// </summary>
        public int CompareVersion(string oldVersion)
        {
            string[] newParts = this.Version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (newParts == null)
            {
                return 0;
            }
            string[] oldParts = oldVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            // A part that one version lacks counts as 0, so 1.10 equals 1.10.0.
            for (int i = 0; i < Math.Max(newParts.Length, oldParts.Length); i++)
            {
                int newPart;
                int oldPart;
                try
                {
                    newPart = CommonMethod.SafeGetIntFromObj(i < newParts.Length ? newParts[i] : "0", 1);
                    oldPart = CommonMethod.SafeGetIntFromObj(i < oldParts.Length ? oldParts[i] : "0", 1);
                }
                catch
                {
                    // If converting either part throws, this version is reported as the newer one.
                    return 1;
                }
                if (newPart > oldPart)
                {
                    return 1;
                }
                if (newPart < oldPart)
                {
                    return -1;
                }
            }
            return 0;
        }
        
        public bool SaveToFile(string fileName)
        {
            // Writes XML, while InstallDefinition uses binary, so each file must be read back with
            // the GetInstance of the class that wrote it.
            return SerializeHelper<AppDefinition>.Serialize(this, fileName, SerializeType.Xml);
        }

        public static AppDefinition GetInstance(string fileName)
        {
            return SerializeHelper<AppDefinition>.Deserialize(fileName, SerializeType.Xml);
        }
    }
}
