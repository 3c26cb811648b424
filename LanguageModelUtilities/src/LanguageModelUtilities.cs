/*
 * Exposes a PreCompileUtilities instance, created once per object, through the untyped
 * PreCompileUtils property.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    [TypeGuid("{5E2D8C47-A913-4B06-9F72-3C1B0E6D4A85}")]
    [SystemInterface("PELTELOR.ElreVia.LanguageModelUtilities.ILanguageModelUtilities")]
    public class LanguageModelUtilities : ILanguageModelUtilities
    {
        public object PreCompileUtils { get; } = new PreCompileUtilities();
    }
}
