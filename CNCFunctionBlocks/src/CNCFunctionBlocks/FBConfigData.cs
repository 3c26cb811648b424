/*
 * Holds a named function-block configuration as an ordered list of name/value parameter
 * assignments and converts it to and from text. Serializing writes name(p1:v1,p2:v2), and each
 * value's own parameter type formats that value; a list of configs becomes "v1" followed by
 * ";"-separated entries. Parsing a list checks the version, splits the entries and parses each
 * one. Each parse starts from the factory's defaults for that block name, then each parsed pair
 * either overwrites a known parameter or is appended as an unknown raw value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	public class FBParamAss : IFBParamAss
	{
		string m_name;
		IParamValue m_val;

		public FBParamAss(string stParamName, IParamValue v)
		{
			m_name = stParamName;
			m_val = v;
		}

		public string Name
		{
			get { return m_name; }
		}

		public IParamValue Val
		{
			get { return m_val; }
			set { m_val = value; }
		}
	}

	public class FBConfigData : IFBConfigData
	{
		string m_name;
		List<IFBParamAss> m_params;

		public FBConfigData(string name, IEnumerable<IFBParamAss> values)
		{
			m_name = name;
			m_params = new List<IFBParamAss>(values);
		}

		public FBConfigData(IFBConfigData v)
		{
			m_name = (string)v.GetName().Clone();
			// The list is new but holds the same assignment objects as the source, so setting Val
			// on an entry through either config changes both.
			m_params = new List<IFBParamAss>(v.GetParams());
		}

		#region IFBConfigData Members

		public IFBConfigData Clone()
		{
			return new FBConfigData(this);
		}

		public string GetName()
		{
			return m_name;
		}

		public IEnumerable<IFBParamAss> GetParams()
		{
			return m_params;
		}

		#endregion

		/// <summary>
		/// Builds "A(x:1,y:2)" for name A with x=1 and y=2, and "A()" with no parameters; the comma
		/// is added only between entries.
		/// </summary>
		private string DoSerialize(SerializeMode mode)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(GetName());
			sb.Append("(");
			for (int i = 0; i != m_params.Count; ++i)
			{
				IFBParamAss ass = m_params[i];
				sb.Append(ass.Name);
				sb.Append(":");
				// The mode matters only to types that read it, e.g. LReal writes round-trip text
				// for Program and four significant digits for UI.
				sb.Append(ass.Val.GetParamType().Serialize(ass.Val, mode));
				if (i + 1 != m_params.Count)
				{
					sb.Append(",");
				}
			}
			sb.Append(")");
			return sb.ToString();
		}

		#region IFBConfigData Members

		public string Serialize()
		{
			return DoSerialize(SerializeMode.Program);
		}

		public string Display()
		{
			return DoSerialize(SerializeMode.UI);
		}

		public override string ToString()
		{
			return Display();
		}

		#endregion
	}

	public class FBConfigPersistor : IFBConfigPersistor
	{
		#region IFBConfigPersistor Members
		
		public IFBConfigData DeSerialize(string st, IFBFactory f)
		{
			int i = 0;
			string name = Parse.WhileNotOf(st, ref i, "(),:");
			Parse.Const(st, ref i, "(");
			// The parameter text is split with its own index i2, so i stays before the closing
			// parenthesis that is checked after the loop.
			string pst = Parse.WhileNotOf(st, ref i, ")");

			IFBMetaData md = f.GetMetaData(name);
			// Note: Can be null, if FB is not available. In this case, we work with unknowns only.
			
			int i2 = 0;
			List<string> subs = Parse.List(pst, ref i2, ",");
			List<IFBParamAss> vals = null;
			if (md != null)
			{
				// Seeding with defaults means parameters absent from the text keep their defaults;
				// the result keeps default order, and unmatched names are appended after them.
				vals = new List<IFBParamAss>(f.GetDefVals(md).GetParams());
			}
			else
			{
				vals = new List<IFBParamAss>();
			}
			foreach (string sub in subs)
			{
				int i3 = 0;
				List<string> nameval = Parse.List(sub, ref i3, ":");
				// Each entry must split into exactly a name and a value, so "a" or "a:1:2" is
				// rejected.
				if (nameval.Count != 2)
				{
					throw new Exception(string.Format(Strings.FB_NameValueSyntax,sub));
				}
				string sParamName = nameval[0];
				string sParamVal = nameval[1];

				int iLookUp = LookUp(vals, sParamName);
				if (iLookUp == -1)
				{
					// Create Unknown Config (-> for synchronized axis)
					ParamTypeUnknown tu = new ParamTypeUnknown();
					// Unmatched names, and every name when md is null, are kept as raw strings so
					// they serialize back unchanged.
					vals.Add(new FBParamAss(sParamName, new ParamValueUnknown(tu, sParamVal)));
				}
				else
				{
					// The shown types throw OverflowException for out-of-range numbers and unknown
					// enum names, leaving the default in place; other errors such as malformed
					// numbers propagate to the caller.
					try
					{
						vals[iLookUp].Val = vals[iLookUp].Val.GetParamType().DeSerialize(sParamVal);
					}
					catch (OverflowException)
					{
						// Leave default
					}
				}
			}

			Parse.Const(st, ref i, ")");
			Parse.EOS(st, ref i);

			return new FBConfigData(name, vals);
		}

		public IEnumerable<IFBConfigData> ParseList(string st, IFBFactory f)
		{
			int i = 0;

			Parse.Const(st, ref i, "v");

			int iVersion = Convert.ToInt32(Parse.WhileNotOf(st, ref i, ";"));
			if (iVersion != 1)
			{
				throw new FBUnsupportedFormatVersion(iVersion);
			}
			// A bare "v1", as SerializeList writes for an empty sequence, yields an empty list.
			if (i == st.Length)
			{
				return new List<IFBConfigData>();
			}
			Parse.Const(st, ref i, ";");

			List<string> l = Parse.List(st, ref i, ";");
			Parse.EOS(st, ref i);

			List<IFBConfigData> configs = new List<IFBConfigData>();
			foreach (string sub in l)
			{
				configs.Add(DeSerialize(sub, f));
			}
			return configs;
		}

		public string SerializeList(IEnumerable<IFBConfigData> cfgs)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("v1");
			foreach (IFBConfigData cfg in cfgs)
			{
				sb.Append(";");
				sb.Append(cfg.Serialize());
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns the first exact, case-sensitive match. A name repeated in the text therefore
		/// hits the same entry again, and the last value wins.
		/// </summary>
		static private int LookUp(IList<IFBParamAss> vals, string stName)
		{
			for (int i = 0; i != vals.Count; ++i)
			{
				if (vals[i].Name == stName)
				{
					return i;
				}
			}
			return -1;
		}
		#endregion
	}
	
	public class FBParam : IFBParam
	{
		string m_name;
		string m_description;
		IParamValue m_defValue;

		public FBParam(string name, string description, IParamValue defValue)
		{
			m_name = name;
			m_description = description;
			m_defValue = defValue;
		}

		#region IFBParam Members

		public string GetName()
		{
			return m_name;
		}

		public string GetDescription()
		{
			return m_description;
		}

		public IParamValue GetDefaultValue()
		{
			return m_defValue;
		}

		public IParamType GetParamType()
		{
			return m_defValue.GetParamType();
		}

		#endregion
	}
}
