using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>The editor of the generator's settings: the model that offers the project's visualisations as page and templates.</summary>
    public class GenSettingsEditor : IGeneratorSettingsEditor
    {
        internal IGenSettingsModel Model { get; private set; }

        public void Edit(GenSettings settings)
        {
            Model = new GenSettingsModel();
            Model.Initialize(settings);
        }
    }
}
