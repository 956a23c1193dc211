namespace PRIRETIA.ACE.LOG.Foundation.Private
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Reads Settings.xml from the folder of this library's assembly. Each
    /// &lt;Package Name="…" Location="…"/&gt; entry names a package and its folder, relative to
    /// that folder.
    /// </summary>
    public static class Settings
    {
        #region Class Properties and Attributes

        private static readonly String SETTINGS_FILE = "Settings.xml";

        #endregion

        #region Exposed Methods

        public static PackageInfo ReadPackage(String name)
        {
            String folder = Path.GetDirectoryName(typeof(Settings).Assembly.Location);
            XDocument settings = XDocument.Load(Path.Combine(folder, SETTINGS_FILE));

            XElement package = settings.Root.Elements("Package")
                .FirstOrDefault(element => (String)element.Attribute("Name") == name);
            String location = package == null ? null : (String)package.Attribute("Location");

            return new PackageInfo(location == null ? null : Path.GetFullPath(Path.Combine(folder, location)));
        }

        #endregion
    }
}
