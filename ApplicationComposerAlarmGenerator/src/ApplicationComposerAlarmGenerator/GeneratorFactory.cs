using System;
using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// The generator factory for the alarm generator.
    /// </summary>
    public class GeneratorFactory : IGeneratorFactory2
    {
        #region Public fields

        /// <summary>Guid of this generator</summary>
        public static readonly Guid ALG_GEN_GUID = new Guid("{1C1F42B3-B9AB-4845-89CF-A19203A606BB}");

        /// <summary>Guid of the standard generator in Application Composer</summary>
        public static readonly Guid STD_GEN_GUID = new Guid("{ACDB91BC-71AE-4fa0-8775-ADF9CF5DBB09}");

        /// <summary>Guid of the visualization generator in Application Composer</summary>
        public static readonly Guid VIS_GEN_GUID = new Guid("{9CA622B8-59A2-44b3-B3BA-FF37C71B8F74}");
        #endregion

        /// <summary>
        /// Specifies generators that run after this one.
        /// </summary>
        public Guid[] Before { get { return new Guid[] { VIS_GEN_GUID }; } }

        #region IGeneratorFactory implementation

        /// <summary>
        /// Gets a new instance of the generator.
        /// </summary>
        /// <returns>The generator</returns>
        public IGenerator Create()
        {
            // A new generator is created on every call, so no state is shared between runs.
            return new Generator();
        }

        /// <summary>
        /// Creates the default settings (not used).
        /// </summary>
        /// <returns>Null</returns>
        public IGeneratorSettings CreateDefaultSettings()
        {
            return null;
        }

        /// <summary>
        /// Creates the settings editor (not used).
        /// </summary>
        /// <returns>Null</returns>
        public IGeneratorSettingsEditor CreateSettingsEditor()
        {
            return null;
        }

        /// <summary>
        /// Gets the display name of the generator.
        /// </summary>
        public string DisplayName { get { return Strings.Name_Generator; } }

        /// <summary>
        /// Gets the description of the generator.
        /// </summary>
        public string DisplayDescription { get { return Strings.Desc_Generator; } }

        /// <summary>
        /// Gets the unique identifier of the generator.
        /// </summary>
        public Guid Guid { get { return ALG_GEN_GUID; } }

        /// <summary>
        /// Specifies generators that this one depends on.
        /// </summary>
        public Guid[] DependsOn
        { 
            get 
            {
                // This generator runs after the standard generator and before the visualisation
                // generator, which is listed in Before.
                return new Guid[] { STD_GEN_GUID };
            }
        }

        #endregion
    }
}
