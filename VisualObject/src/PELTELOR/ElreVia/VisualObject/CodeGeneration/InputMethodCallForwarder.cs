using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Retrieves the list of methods being called
	/// </summary>
	internal class InputMethodCallForwarder
	{
		ComplexInputFbWrapper _wrapper;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="wrapper">owner</param>
		public InputMethodCallForwarder(ComplexInputFbWrapper wrapper)
		{
			if (wrapper == null)
				throw new ArgumentNullException("wrapper");

			_wrapper = wrapper;			
		}

		/// <summary>
		/// Returns the call to the method
		/// </summary>
		/// <param name="stInstancePrefix">Qualified Name of the instance. May be null.</param>
		/// <param name="stMethodCalling">The method being called</param>
		/// <returns>The call expression</returns>
		public string ForwardCall(
			string stInstancePrefix,
			string stMethodCalling)
		{
			if (stMethodCalling == null)
				throw new ArgumentNullException("stMethodCalling");

			IVisualElementInputMethod iem
			 = _wrapper.GetMethodInfoToCallInEventMethod(stMethodCalling);
			// The assert is debug-only; in release a null result throws when GetInputsToCall reads
			// its variables.
			System.Diagnostics.Debug.Assert(iem != null);


			StringBuilder sb = new StringBuilder(200);
			// A dot is added unless the prefix already ends with one, so "inst" gives
			// "inst.M(...);". A null prefix gives an unqualified call.
			if (stInstancePrefix != null)
			{
				sb.Append(stInstancePrefix);
				if (!stInstancePrefix.EndsWith("."))
					sb.Append('.');
			}


			StringBuilder sbParams = new StringBuilder(200);

			IVisualElementInputVariable[] aryInputs = GetInputsToCall(iem);

			bool bFirstCalled = true;
			// Arguments follow the order of the called method's inputs. The break limits each
			// input to one argument, and inputs with no matching variable are left out.
			foreach (IVisualElementInputVariable iivar in aryInputs)
			{
				foreach (VarInfo vinf in InputsFbUtil.GetMethodVariables(stMethodCalling))
				{
					// An input matches a variable of the same name, ignoring case. An input marked
					// OwningElement receives the owning-element variable whatever its own name.
					// The emitted argument is always the calling method's variable name.
					if (string.Compare(iivar.Name, vinf.name, StringComparison.OrdinalIgnoreCase) == 0
						|| (string.Compare(vinf.name, InputsFbUtil.OwningElemVariable, StringComparison.OrdinalIgnoreCase) == 0
						     && iivar.HasAttribute("OwningElement")))
					{
						if (!bFirstCalled)
							sbParams.Append(", ");
						sbParams.Append(vinf.name);
						bFirstCalled = false;
						break;
					}
				}
			}

			sb.AppendFormat("{0}({1});", iem.MethodName, sbParams.ToString());

			return sb.ToString();
		}

        /// <summary>
        /// Retrieve the inputs to call from an IVisualElementInputMethod
        /// </summary>
        /// <param name="mth">the IVisualElementInputMethod</param>
        /// <returns>Array of <see cref="IVisualElementInputVariable"/></returns>
        /// <remarks>
        /// Only WRITEMETHOD_PARAM_WRITE and WRITEMETHOD_PARAM_READ are returned
        /// </remarks>
		private static IVisualElementInputVariable[] GetInputsToCall(IVisualElementInputMethod mth)
		{
			List<IVisualElementInputVariable> lstUsedInputs =
				new List<IVisualElementInputVariable>();
            foreach (IVisualElementInputVariable elem in mth.Variables)
            {
                // Only read and write method parameters become arguments; every other variable
                // kind is ignored.
                if ((elem.VariableType == PELTELOR.ElreVia.Core.LanguageModel.Operator.WriteMethodParameterRead)
                    || (elem.VariableType == PELTELOR.ElreVia.Core.LanguageModel.Operator.WriteMethodParameterWrite))
                {
                    lstUsedInputs.Add(elem);
                }
            }
            return lstUsedInputs.ToArray();
		}
	}
}
