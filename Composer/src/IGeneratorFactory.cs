using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Makes the generators of one kind and their settings.</summary>
    public interface IGeneratorFactory
    {
        IGenerator Create();

        IGeneratorSettings CreateDefaultSettings();

        IGeneratorSettingsEditor CreateSettingsEditor();

        string DisplayName { get; }

        string DisplayDescription { get; }

        Guid Guid { get; }
    }
}
