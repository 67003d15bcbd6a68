using System;

namespace Belnonor
{
    /// <summary>
    /// The program version the HG assembly carries; App.OnStartup reads it into App.HgVersion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class HgAssemblyVersionAttribute : Attribute
    {
        public HgAssemblyVersionAttribute(string version)
        {
            Version = version;
        }

        public string Version { get; private set; }
    }
}
