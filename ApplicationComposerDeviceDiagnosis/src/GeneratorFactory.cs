/*
 * Registers the device diagnosis generator with the composer. It hands out new generator,
 * default-settings and settings-editor objects, names the generator with localized texts, and
 * identifies it by a fixed GUID. It also orders it against other generators by their fixed GUIDs.
 */
using System;

using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Utilities;

namespace ApplicationComposerDeviceDiagnosis
{
    public class GeneratorFactory : IGeneratorFactory2
    {
        /// <summary>
        /// Returned as this generator's Guid, so it must differ from the three GUIDs below.
        /// </summary>
        public static readonly Guid DDG_GEN_GUID = new Guid("{2689D047-A80E-4614-8AB8-C60EB4A576B1}");
        public static readonly Guid DEV_GEN_GUID = new Guid("{4022471C-8446-4770-B294-174670FF597C}");
        public static readonly Guid STD_GEN_GUID = new Guid("{ACDB91BC-71AE-4fa0-8775-ADF9CF5DBB09}");
        public static readonly Guid VIS_GEN_GUID = new Guid("{9CA622B8-59A2-44b3-B3BA-FF37C71B8F74}");
        
        #region IGeneratorFactory Member
        /// <summary>
        /// Each call returns a new generator instance with no shared state.
        /// </summary>
        public IGenerator Create()
        {
            return new Generator();
        }

        public IGeneratorSettings CreateDefaultSettings()
        {
            // A new settings object on each call, so callers never share or change each other's
            // defaults.
            return new GenSettings();
        }

        public IGeneratorSettingsEditor CreateSettingsEditor()
        {
            return new GenSettingsEditor();
        }

        public string DisplayName
        {
            get { return Strings.Gen_Generator_DisplayName; }
        }

        public string DisplayDescription
        {
            get { return Strings.Gen_Generator_Description; }
        }

        public Guid Guid
        {
            get { return DDG_GEN_GUID; }
        }

        /// <summary>
        /// These generators must run before this one.
        /// </summary>
        public Guid[] DependsOn
        {
            // Each read builds a new two-element array, so a caller that changes it does not
            // affect later reads.
            get { return Fun.Tuple(DEV_GEN_GUID, STD_GEN_GUID).ToArr(); }
        }

        /// <summary>
        /// This generator must run before the VIS_GEN_GUID generator.
        /// </summary>
        public Guid[] Before
        {
            // A one-element array, new on each read.
            get { return Fun.Tuple(VIS_GEN_GUID).ToArr(); }
        }
        #endregion
    }
}
