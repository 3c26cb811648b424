// Stand-in for the IDE platform: an elementary data type (BOOL, INT, LREAL, ...) as the compiler
// resolved it; its size is the code adapter's size of its class, a STRING's its length and the zero.
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class ElementaryType : IType
    {
        private readonly CodeAdapter _adapter;

        public ElementaryType(TypeClass tc, CodeAdapter adapter, int nLength = 0)
        {
            Class = tc;
            _adapter = adapter;
            Length = nLength;
        }

        /// <summary>The length of a STRING.</summary>
        public int Length { get; }

        public TypeClass Class { get; }

        public bool IsInteger => _adapter.IsScalar(Class) && !_adapter.IsReal(Class) && Class != TypeClass.BOOL;

        public int Size(IScope scope) => Class == TypeClass.STRING ? Length + 1 : _adapter.GetTypeSize(Class);

        public IType DeRefType => this;

        public IType BaseType => this;

        ICompiledType ICompiledType.DeRefType => this;

        ICompiledType ICompiledType.BaseType => this;

        public override string ToString() => Class.ToString();
    }
}
