// Stand-in for the IDE platform: a type of a language model given by its name (a function block or
// an elementary type); its size is not known here.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class NamedCompiledType : ICompiledType
    {
        public NamedCompiledType(string stName, TypeClass typeClass)
        {
            Name = stName;
            Class = typeClass;
        }

        public string Name { get; }

        public TypeClass Class { get; }

        public bool IsInteger => false;

        public int Size(IScope scope) => 0;

        public ICompiledType BaseType => this;

        public override string ToString() => Name;

        public ICompiledType DeRefType => this;
    }
}
