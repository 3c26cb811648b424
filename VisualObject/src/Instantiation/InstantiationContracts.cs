using System;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject.Instantiation
{
    /// <summary>Names a visualisation: its object Guid and, for one of a library, the library's name.</summary>
    public interface IVisualObjectIdentification
    {
        /// <summary>Empty for a visualisation of the project itself.</summary>
        string LibraryDisplayName { get; set; }

        Guid ObjectGuid { get; set; }

        void Clear();
    }

    /// <summary>An object below an application that instantiates a visualisation that the application does not hold itself.</summary>
    public interface IVisualInstanceObject : IObject, ILanguageModelProvider
    {
        string QualifiedVisualizationName { get; }

        string VisualizationName { get; }

        IVisualObjectIdentification VisualizationIdentification { get; set; }

        IMetaObjectStub VisualObjectStub { get; }

        bool ExistsVisualObject();
    }

    /// <summary>The identified visualisation is not in the project or its libraries.</summary>
    public class VisualObjectNotExistingException : Exception
    {
        public VisualObjectNotExistingException(IVisualObjectIdentification identification)
            : base(string.Format("The visualization {0} does not exist.", identification.ObjectGuid))
        {
        }
    }
}
