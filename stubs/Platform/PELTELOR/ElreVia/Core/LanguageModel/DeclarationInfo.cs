// Stand-in for the IDE platform: an undeclared identifier that the precompile context found.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class DeclarationInfo : IDeclarationInfo
    {
        public DeclarationInfo(string stName, IType derivedType)
        {
            Name = stName;
            DerivedType = derivedType;
        }

        public string Name { get; }

        public IType DerivedType { get; }

        public override string ToString() => Name + " : " + DerivedType;
    }
}
