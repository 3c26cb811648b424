using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.Core.Session;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System;
using PELTELOR.ElreVia._PlotLib;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	[TypeGuid("{2AA5E372-3280-420c-9910-D4225104E0B4}")]
	public class TraceElementInitialization : IComplexElementInitializationProvider, IComplexElementVariableListProvider
	{
		ITraceObject5 _trace = null;
		/// <summary>
		/// Record for the draw space. It stays null after any failed lookup; VariableList is then
		/// empty and the generated array bounds fall back to 0.
		/// </summary>
		ITraceRecord _tr = null;
		PlotLib _plPlotLib = null;
		string _stFbName;
		bool _bImplictFbName;

		/// <summary>
		/// Holds failure messages in the order they occur, so that a bad configuration shows up as
		/// compile errors in the generated code rather than as an exception.
		/// </summary>
		List<string> _lstCompileErrors = new List<string>();

		private IMetaObject _moVisu;
		private IVisualElem _visuElem;
		string	_stName = null;
		string	_stTrace = null;
		/// <summary>
		/// The last dot-separated part of the configured name, for example "App.Trace.Draw1" gives
		/// "Draw1". With no dot, LastIndexOf returns -1 and the whole name is used.
		/// </summary>
		string	_stDrawSpace = null;

		/// <summary>
		/// Prefix of every variable path in VariableList, for example "Trace_Draw1_Visu".
		/// </summary>
		string _stTracePrgName = null;

		private ILibraryIdentifiers _identifiers;

		#region IInitializationProvider Members
		/// <summary>
		/// The identifiers are created before the data checks, so the Generate methods still have
		/// them when this returns early with an error. The checks run in order, and the first
		/// failure records one message and stops.
		/// </summary>
		public void Initialize(IMetaObject moVisu, IVisualElem elem, object initData, string stFbName, bool bImplicit)
		{
			Debug.Assert(moVisu != null);
			Debug.Assert(elem != null);
			Debug.Assert(stFbName != null);
			_stFbName = stFbName;
			_bImplictFbName = bImplicit;
			_moVisu = moVisu;
			_visuElem = elem;
			_identifiers = LibraryIdentifiersFactory.CreateLibraryIdentifiers(moVisu);

			if (initData == null)
			{
				_lstCompileErrors.Add("No data given");
				return;
			}

			if (!(initData is INameGuidObject))
			{
				_lstCompileErrors.Add("Invalid datatype");
				return;
			}

			INameGuidObject i = initData as INameGuidObject;
			Guid guid = i.Guid;
			_stName = i.Name;

			_stDrawSpace = _stName.Substring(_stName.LastIndexOf('.') + 1);

			// An empty guid is reported with the same message as a guid that no object in the
			// project has.
			if( ! guid.Equals(Guid.Empty))
			{
				if (SystemInstances.ObjectMgr.ExistsObject(moVisu.ProjectHandle, guid))
				{
					IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(moVisu.ProjectHandle, guid);
					if (mo.Object is ITraceObject)
					{
						_trace = mo.Object as ITraceObject5;
						_stTrace = _trace.MetaObject.Name;

						// Called only once _trace is set, because the parameterless overload
						// dereferences it without a null check.
						Initialize();

					} else
					{
						_lstCompileErrors.Add("Invalid object configured");
					}

				} else
				{
					_lstCompileErrors.Add("Configured Trace object is not existing");
				}
			} else
			{
				_lstCompileErrors.Add("Configured Trace object is not existing");
			}
		}
		#endregion

		#region IComplexElementInitializationProvider Members
		/// <summary>
		/// For ITraceObject6 the single Record is used. Otherwise the loop compares every record
		/// name with the draw space and keeps the last match, because it does not stop at the first
		/// one.
		/// </summary>
		public void Initialize()
		{
			if (_trace is ITraceObject6)
			{
				this._tr = (_trace as ITraceObject6).Record;
			} else
			{
				ITraceRecordList trlist = _trace.RecordList;
				for (int i = 0; i < trlist.Count; i++)
				{
					string stName = trlist[i].stRecordName;

					if (stName.Equals(_stDrawSpace))
						_tr = trlist[i];
				}
			}

			if (_tr == null)
			{
				_lstCompileErrors.Add("Unknown drawspace name");
				return;
			}

			ITraceRecord4 ptr = _tr as ITraceRecord4;
			// The legacy PlotLib configuration of ITraceRecord4 is preferred, and htPlotLib is
			// used only for records that lack that interface.
			Hashtable htTraceGraphConfig = (ptr != null) ? ptr.GetLegacyPlotLibConfig() : _tr.htPlotLib;
			_plPlotLib = new PlotLib(htTraceGraphConfig, 0);

			//Actually extract the namespace
			if (_moVisu.ParentObjectGuid != _trace.MetaObject.ParentObjectGuid)
			{
				int	iTotalLength = _stName.Length;
				_stTrace = _stName.Substring(0, iTotalLength-_stName.Substring(_stName.LastIndexOf('.') + 1).Length-1);
			}

			_stTracePrgName = _stTrace + "_" + _stDrawSpace + "_Visu";
		}

		#endregion
		#region IComplexElementVariableListProvider Members

		/// <summary>
		/// The manager-level entries come first. Then each trace variable i adds eight entries
		/// under m_arrTraceVars[i], so the array grows by eight per variable.
		/// </summary>
		public string[] VariableList
		{
			get
			{
				List<string> ret = new List<string>();

				if (_tr != null)
				{
					ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceBufferTimeStamps");
					ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceBuffer");
					ret.Add(_stTracePrgName + ".bLoad");
					ret.Add(_stTracePrgName + ".bReset");
					ret.Add(_stTracePrgName + ".bSave");
					ret.Add(_stTracePrgName + ".TraceManager.m_dwChecksum");
					ret.Add(_stTracePrgName + ".TraceManager.m_iLoadState");
					ret.Add(_stTracePrgName + ".TraceManager.m_nTraceVars");
					ret.Add(_stTracePrgName + ".TraceManager.m_dwTraceBufferSize");
					// With GE_V341 the counter and trigger timestamp are read at manager level.
					// Otherwise they are read from element 0's instTrace inside the loop below.
					if( CompilerVersions.GE_V341 )
					{
						ret.Add(_stTracePrgName + ".TraceManager.m_nCounter");
						ret.Add(_stTracePrgName + ".TraceManager.m_udiTriggerTimeStamp");
					}

					for (int i = 0; i < _tr.VariableList.Count; i++)
					{
						if (i == 0 && !CompilerVersions.GE_V341)
						{
							ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].instTrace.COUNTER");
							ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].instTrace.TRIGGERTIMESTAMP");
						}
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].bSet");
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].dwTraceDataOffset");
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].uiBufferSize");
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].varInfo.dwArea");
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].varInfo.dwOffset");
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].varInfo.dwType");
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].varInfo.dwSize");
						ret.Add(_stTracePrgName + ".TraceManager.m_arrTraceVars[" + i + "].varInfo.stVariableName");
					}
				}

				return ret.ToArray();
			}
		}
		#endregion

		public string GenerateInitFbDeclaration()
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendFormat(
"{{implicit}}FUNCTION_BLOCK {0} EXTENDS {2} IMPLEMENTS {3}\r\n" +
"VAR\r\n" +
"    axisSystem : Visu_FbAxisSystem;\r\n" +
"    axisSystemConfig : Visu_FbAxisSystemConfig;\r\n" +
"\trFrontiersXLeft : REAL;\r\n" +
"\trFrontiersXRight : REAL;\r\n" +
"\trFrontiersYTop: REAL;\r\n" +
"\trFrontiersYBottom : REAL;\r\n" +
"\r\n" +
"\tvSubDivVectorX : SubDivisionConfigVector;\r\n" +
"\tvSubDivVectorY : SubDivisionConfigVector;\r\n" +
"    subDivX0 : Visu_FbSubDivisionConfig;\r\n" +
"\tsubDivX1 : Visu_FbSubDivisionConfig;\r\n" +
"\tsubDivY0 : Visu_FbSubDivisionConfig;\r\n" +
"\tsubDivY1 : Visu_FbSubDivisionConfig;\r\n" +
"\t\r\n" +
"\thelpBackColor :\t{4};\r\n" +
"\thelpBackColorOnSelection : {4};\r\n" +
"\t\r\n" +
"\tblackPen : {5};\r\n" +
"    arrLineGraph : ARRAY[0..{1}] OF Visu_FbLineGraph;\r\n" +
"    arrGraphTypeConfig : ARRAY[0..{1}] OF Visu_FbGraphTypeConfig;\r\n" +
"\r\n" +
"\tarrTraceVarInfo : ARRAY[0..{1}] OF VisuStructTraceVarInfo;\r\n" +
"    arrRealVectorX : ARRAY [0..{1}] OF RealVector;\r\n" +
"\tarrRealVectorY : ARRAY [0..{1}] OF RealVector;\r\n" +
"    iCount : INT;\r\n" +
"END_VAR\r\n"
 , _stFbName
 , (_tr != null) ? (_tr.VariableList.Count - 1) : 0
 , _identifiers.Visu_FbComplexElementCallBase
 , _identifiers.Interfaces.IComplexElementCall
 , _identifiers.VisuStructColors
 , _identifiers.VisuStructElementLook);

			return sb.ToString();
		}

		/// <summary>
		/// The placeholders take only the method name and interface/type identifiers, so the text
		/// does not depend on the trace record.
		/// </summary>
		public string GenerateInitFbInitializeDeclaration(string stMethodName, bool bImplicit)
		{
			return string.Format(
"METHOD {0} : BOOL\r\n" +
"\r\n" +
"VAR_INPUT\r\n" +
"\r\n" +
"      pVisElement : POINTER TO BYTE;\r\n" +
"\r\n" +
"      parentVis : {1};\r\n" +
"\r\n" +
"      dwFlags : DWORD;\r\n" +
"\r\n" +
"END_VAR\r\n" +
"VAR\r\n" +
"    pTrace : POINTER TO {2};\r\n" +
"    pTraceVarInfo : POINTER TO {3};\r\n" +
"    rResult : REAL;\t\r\n" +
"\tnStarting : INT;\r\n" +
"\tnIndexRead : INT;\r\n" +
"\tnIndexWrite : INT;\r\n" +
"\tnLength : INT;\r\n" +
"\tbResult : BOOL;\r\n" +
"    i : INT;\r\n" +
"END_VAR\r\n"
,stMethodName
,_identifiers.Interfaces.IVisualization
,_identifiers.TraceIdentifiers.VisuFbElemTrace
,_identifiers.TraceIdentifiers.VisuStructTraceVarInfo);
		}

		#region Common Methods
		/// <summary>
		/// Packs the font style into bits: italic 1, bold 2, underline 4, strikeout 8. Bold italic
		/// gives 3.
		/// </summary>
		private ushort GetFontFlags(System.Drawing.Font font)
		{
			ushort iFontFlags = 0;

			if (font.Italic) iFontFlags |= 1;
			if (font.Bold) iFontFlags |= 2;
			if (font.Underline) iFontFlags |= 4;
			if (font.Strikeout) iFontFlags |= 8;

			return iFontFlags;
		}

		#endregion
		#region private class CodeWriter
		class CodeWriter
		{
			StringBuilder _sb = new StringBuilder();
			string _stPrefix = null;

			public CodeWriter()
			{
			}

			public string Result
			{
				get
				{
					return _sb.ToString();
				}
			}

			public string Prefix
			{
				get
				{
					return _stPrefix;
				}
				set
				{
					_stPrefix = value;
				}
			}

			/// <summary>
			/// The text always goes through string.Format, so literal braces in stFormat must be
			/// doubled even when args is empty.
			/// </summary>
			public void AppendWithoutPrefix(string stFormat, params object[] args)
			{
				_sb.AppendLine(string.Format(stFormat, args));
			}

			public void AppendAssign(string stFormat, params object[] args)
			{
				if(_stPrefix != null)
					_sb.Append(_stPrefix);

				_sb.AppendLine(string.Format(stFormat, args));
			}

			public override string ToString()
			{
				return Result;
			}
		}
		#endregion

		private void AppendReturnValueAssignmend(CodeWriter cw)
		{
			if (Common.CompilerVersionManager.CompilerVersionToUse() >= new System.Version("3.4.0.0"))
			{
				string stAssignment = "\r\n" +
"{{IF defined(variable:Visu_ElemTrace_Versions._VISUELEMTRACE_VERSION_LARGEROREQUAL_3_4_0_0)}}\r\n" +
"\tElementCall := TRUE;\r\n" +
"{{END_IF}}";
				cw.AppendWithoutPrefix(stAssignment);
			}
		}

		private void AppendErrors(CodeWriter cw)
		{
			foreach (string stError in _lstCompileErrors)
			{
				cw.AppendWithoutPrefix(@"{{error '{0}' show_compile}}", stError);
			}
		}
	}
}
