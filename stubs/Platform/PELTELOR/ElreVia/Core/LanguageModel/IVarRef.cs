// Stand-in for the IDE platform: a reference to a variable of an application, as the compiler resolved it.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVarRef
    {
        IExpression WatchExpression { get; }

        Guid ApplicationGuid { get; }

        IAddressInfo AddressInfo { get; }

        object ConstantValue { get; }

        bool GetFlag(VarRefFlag flag);
    }
}
