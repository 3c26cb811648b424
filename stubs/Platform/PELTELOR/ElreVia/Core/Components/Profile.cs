// Stand-in for the IDE platform: a profile, an XML file that names the plug-in assemblies to load:
// <Profile name="..."><PlugIn assembly="..." title="..." licenseScheme="..."/>...<VersionConstraint plugin="GUID" version="..."/></Profile>
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PELTELOR.ElreVia.Core.Components
{
    public class Profile
    {
        private readonly List<ProfilePlugIn> _plugIns = new List<ProfilePlugIn>();

        public Profile(string stName)
        {
            Name = stName;
        }

        public string Name { get; }

        public IList<ProfilePlugIn> PlugIns => _plugIns;

        /// <summary>The version each plug-in (by its Guid) is bound to.</summary>
        public IDictionary<Guid, VersionConstraint> VersionConstraints { get; } = new Dictionary<Guid, VersionConstraint>();

        public void SetVersionConstraint(Guid plugInGuid, VersionConstraint constraint)
        {
            VersionConstraints[plugInGuid] = constraint;
        }

        /// <summary>The version the plug-in is bound to, or null.</summary>
        public VersionConstraint GetVersionConstraint(Guid plugInGuid)
        {
            VersionConstraint constraint;
            return VersionConstraints.TryGetValue(plugInGuid, out constraint) ? constraint : null;
        }

        public static Profile FromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "Profile")
                throw new FormatException("A profile must have the root element <Profile>.");
            string stName = root.GetAttribute("name");
            if (string.IsNullOrEmpty(stName))
                throw new FormatException("A profile must have a name.");
            Profile profile = new Profile(stName);
            foreach (XmlElement plugIn in root.GetElementsByTagName("PlugIn"))
            {
                string stAssembly = plugIn.GetAttribute("assembly");
                if (string.IsNullOrEmpty(stAssembly))
                    throw new FormatException("Profile '" + stName + "': a plug-in without an assembly name.");
                string stScheme = plugIn.GetAttribute("licenseScheme");
                profile._plugIns.Add(new ProfilePlugIn(stAssembly, plugIn.GetAttribute("title"), stScheme.Length == 0 ? null : stScheme));
            }
            // <VersionConstraint plugin="GUID" version="1.2.3.4"/>: the plug-in is bound to that exact version.
            foreach (XmlElement constraint in root.GetElementsByTagName("VersionConstraint"))
                profile.SetVersionConstraint(new Guid(constraint.GetAttribute("plugin")), new ExactVersionConstraint(Version.Parse(constraint.GetAttribute("version"))));
            return profile;
        }

        public static Profile FromFile(string stPath)
        {
            using (FileStream stream = File.OpenRead(stPath))
                return FromStream(stream);
        }
    }
}
