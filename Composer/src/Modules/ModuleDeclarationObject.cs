using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The declaration of a composer module (MODULE NAME IMPLEMENTED_BY FB, then its sections), as text.</summary>
    [TypeGuid("{6A3E91C4-58B2-4D07-A1F6-2C8D7E4B9053}")]
    [StorageVersion("3.5.3.0")]
    public class ModuleDeclarationObject : GenericObject2, IObject
    {
        [DefaultSerialization("Text")]
        [StorageVersion("3.5.3.0")]
        private string m_stText;

        public ModuleDeclarationObject()
        {
        }

        public ModuleDeclarationObject(string stText)
        {
            m_stText = stText;
        }

        public string Text => m_stText ?? string.Empty;
    }
}
