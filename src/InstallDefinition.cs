/*
 * Holds an install name and the address of an application definition, and saves or loads itself in
 * binary form through SerializeHelper.
 */
using System;
using Cobweb.GeneralInstaller.Assistant;

namespace Cobweb.GeneralInstaller
{
    [Serializable]
    public class InstallDefinition
    {
        public string InstallName { set; get; }
        public string ApplicationDefinitionUrl { set; get; }

        public InstallDefinition()
        { }

        public bool SaveToFile(string fileName)
        {
            return SerializeHelper<InstallDefinition>.Serialize(this, fileName, SerializeType.Binary);
        }

        public static InstallDefinition GetInstance(string fileName)
        {
            return SerializeHelper<InstallDefinition>.Deserialize(fileName, SerializeType.Binary);
        }
    }
}
