/*
 * Holds the global objects of each converted library for code that receives an IGlobalContext,
 * plus a name-keyed registry of extension contexts and a flags word. The constructor creates every
 * library container, then constructs each constants or globals object with this context, and calls
 * their __Init methods only after all of them exist, so every object is in place before any
 * initializer runs. Helpers such as those in __Sm3cnc cast the IGlobalContext they receive back to
 * __GlobalContext to reach these fields.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
	public partial class __GlobalContext : IGlobalContext3
	{
		public __Sm3basic Sm3basic;
		public __Sm3cnc Sm3cnc;
		public __Sm3math Sm3math;
		public __Sm3rbase Sm3rbase;
		public __Floatingpointutils Floatingpointutils;
		public __Sm3shared Sm3shared;
		public __Sm3error Sm3error;

		/// <summary>
		/// Created on the first AddExtensionInstance call; until then it stays null, which
		/// GetGlobalInstances treats as having no registrations.
		/// </summary>
		private System.Collections.Hashtable _extensionInstances;

		public void AddExtensionInstance(string stExtension,IGlobalContext globalContext)
		{
			if (_extensionInstances == null) 
			{
				_extensionInstances = new System.Collections.Hashtable();
			}

			// A name that is already registered keeps its first context, and later registrations
			// under the same name are ignored.
			if (!_extensionInstances.ContainsKey(stExtension))
			{
				_extensionInstances.Add(stExtension, globalContext);
			}
		}

		public IGlobalContext GetGlobalInstances(string stExtension)
		{
			if (_extensionInstances != null)
			{
				// The Hashtable indexer yields null for a name that was never added.
				return (IGlobalContext)_extensionInstances[stExtension];
			}

			return null;
		}


		public class __Sm3basic
		{
			public sm3basic.Math_Globals Math_Globals;
		}

		public partial class __Sm3math
		{
		}

		public partial class __Sm3rbase
		{
			public sm3rbase.Rbase_constants Rbase_constants;
		}

		public partial class __Floatingpointutils
		{
		}

		public partial class __Sm3shared
		{
		}

		public partial class __Sm3error
		{
		}



		/// <summary>
		/// Opaque flags word that SetFlags stores and GetFlags returns unchanged.
		/// </summary>
		private long __dwFlags;        
		
		public __GlobalContext()
		{
			 Sm3basic = new __Sm3basic();
			 Sm3cnc = new __Sm3cnc();
			 Sm3math = new __Sm3math();
			 Sm3rbase = new __Sm3rbase();
			 Floatingpointutils = new __Floatingpointutils();
			 Sm3shared = new __Sm3shared();
			 Sm3error = new __Sm3error();

			 Sm3basic.Math_Globals = new sm3basic.Math_Globals(this);
			 Sm3cnc.SoftMotion_CNC_Constants = new sm3cnc.SoftMotion_CNC_Constants(this);
			 Sm3math.Global_Constants = new sm3math.Global_Constants(this);
			 Sm3math.Constants = new sm3math.Constants(this);
			 Sm3math.Globals = new sm3math.Globals(this);
			 Sm3cnc.SoftMotion_CNC_Globals = new sm3cnc.SoftMotion_CNC_Globals(this);
			 Sm3rbase.Rbase_constants = new sm3rbase.Rbase_constants(this);

			 Sm3basic.Math_Globals.__Init(this);
			 Sm3cnc.SoftMotion_CNC_Constants.__Init(this);
			 Sm3cnc.SoftMotion_CNC_Globals.__Init(this);
			 Sm3math.Constants.__Init(this);
			 Sm3math.Global_Constants.__Init(this);
			 Sm3math.Globals.__Init(this);
			 Sm3rbase.Rbase_constants.__Init(this);
		} 

		public long GetFlags()
		{
			return __dwFlags;
		}

		public void SetFlags(long dwFlags)
		{
			__dwFlags = dwFlags;
		}

	}
}
