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

        public int CompareVersion(string oldVersion)
        {
            string[] newParts = this.Version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (newParts == null)
            {
                return 0;
            }
            string[] oldParts = oldVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < newParts.Length; i++)
            {
                int newPart;
                int oldPart;
                try
                {
                    newPart = CommonMethod.SafeGetIntFromObj(newParts[i], 1);
                    oldPart = CommonMethod.SafeGetIntFromObj(oldParts[i], 1);
                }
                catch
                {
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
            return SerializeHelper<AppDefinition>.Serialize(this, fileName, SerializeType.Xml);
        }

        public static AppDefinition GetInstance(string fileName)
        {
            return SerializeHelper<AppDefinition>.Deserialize(fileName, SerializeType.Xml);
        }
    }
}
