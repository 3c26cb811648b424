// Stand-in for the IDE platform: an elementary data type (BOOL, INT, LREAL, ...) as the compiler
// resolved it; its size is the code adapter's size of its class.
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class ElementaryType : IType
    {
        private readonly CodeAdapter _adapter;

        public ElementaryType(TypeClass tc, CodeAdapter adapter)
        {
            Class = tc;
            _adapter = adapter;
        }

        public TypeClass Class { get; }

        public bool IsInteger => _adapter.IsScalar(Class) && !_adapter.IsReal(Class) && Class != TypeClass.BOOL;

        public int Size(IScope scope) => _adapter.GetTypeSize(Class);

        public IType DeRefType => this;

        public IType BaseType => this;

        ICompiledType ICompiledType.DeRefType => this;

        ICompiledType ICompiledType.BaseType => this;

        public override string ToString() => Class.ToString();
    }
}
