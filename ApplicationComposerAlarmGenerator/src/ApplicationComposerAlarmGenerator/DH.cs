using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>The alarm generator's helpers over module declarations: their sections, definitions and values.</summary>
    public static class DH
    {
        private static bool Named(string stName, string stOther) => string.Equals(stName, stOther, System.StringComparison.OrdinalIgnoreCase);

        public static IEnumerable<ISec> GetSecs(string stName, IList<IEntry> entries) => entries.OfType<ISec>().Where(s => Named(s.SecSyn.Name, stName));

        /// <summary>The first section of the name (null if none).</summary>
        public static ISec GetSec(string stName, IList<IEntry> entries) => GetSecs(stName, entries).FirstOrDefault();

        public static ISec GetSec(string stName, IMDecl mdcl) => GetSec(stName, mdcl.Entries);

        /// <summary>The definition of the name (null if none).</summary>
        public static IDef GetDef(string stName, IList<IEntry> entries) => entries.OfType<IDef>().FirstOrDefault(d => Named(d.DefSyn.Name, stName));

        /// <summary>The parsed value of the definition (the default if it is missing or of another type).</summary>
        public static T GetDefValue<T>(IDef def) => def != null && def.Value is T ? (T)def.Value : default(T);

        public static T GetDefValue<T>(string stName, IList<IEntry> entries) => GetDefValue<T>(GetDef(stName, entries));

        /// <summary>The value of the definition as it is written.</summary>
        public static string GetLitValString(DefSyn defSyn) => defSyn.ValueText;

        /// <summary>The alarms that the module of the instance declares (null if it declares none or its declaration has errors).</summary>
        public static IAlarmExtensionDecl GetALGDecl(int nProj, IModuleInstance mi)
        {
            return ACH.MH.GetModuleRepository().GetExtensionDecl(nProj, mi.ModuleName, AlarmExtensionDeclCreator.EXTENSION_ID) as IAlarmExtensionDecl;
        }
    }
}
