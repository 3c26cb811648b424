using System;
using System.Linq;
using PELTELOR.ElreVia.VisualElemRepository;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>The function block of an installed complex input, as its methods are called from the inputs block.</summary>
    internal class ComplexInputFbWrapper
    {
        private readonly IVisualElementInputMethod[] _methods;

        public ComplexInputFbWrapper(IVisualElementInputInformation2 info)
        {
            _methods = info.Methods;
        }

        public bool HasMethod(string stMethod)
        {
            return _methods.Any(m => string.Equals(m.MethodName, stMethod, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Whether the input's Initialize takes the owning element.</summary>
        public bool HasOwningElementInitializeParameter()
        {
            return _methods.Where(m => string.Equals(m.MethodName, InputsFbUtil.InitializeMethodName, StringComparison.OrdinalIgnoreCase))
                .Any(m => m.Variables.Any(v => v.HasAttribute("OwningElement")));
        }

        /// <summary>The methods of the inputs block from which the input's methods are called.</summary>
        public string[] NeededEventMethods => _methods.Where(m => m.EventMethod != null).Select(m => m.EventMethod).ToArray();

        public IVisualElementInputMethod GetMethodInfoToCallInEventMethod(string stEventMethod)
        {
            return _methods.FirstOrDefault(m => string.Equals(m.EventMethod, stEventMethod, StringComparison.OrdinalIgnoreCase));
        }
    }
}
