namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Obsolete.Trace
{
	[Core.Components.TypeGuid("{1A771CC4-865F-472E-B17B-77124793682A}")]
	public sealed class TrendElementInitialization : TraceElementInitialization
	{
		/// <summary>
		/// Returns an empty string when the element has no m_sTrendRecording member, and null when
		/// the member's value is not a string, because the as cast then fails.
		/// </summary>
		string TrendRecordingName
		{
			get
			{
				VisualElem.IVisualElemMember vem = _elem.GetVisualElemMember("m_sTrendRecording");
				string stTrendRecordingName = string.Empty;
				if(vem != null)
					stTrendRecordingName = vem.Value as string;
				return stTrendRecordingName;
			}
		}
		/// <summary>
		/// For a recording named Rec1 this yields __GVL__TrendRecording__Rec1.g_sPacketName; the
		/// count constant below follows the same pattern with g_iCountVariables.
		/// </summary>
		string TrendRecordingPacketNameConstant
		{
			get { return string.Format( "__GVL__TrendRecording__{0}.g_sPacketName", TrendRecordingName ); }
		}
		string TrendRecordingCountVariablesConstant
		{
			get { return string.Format( "__GVL__TrendRecording__{0}.g_iCountVariables", TrendRecordingName ); }
		}		
		protected override bool IsTraceMgrPacketToCreate { get { return false; } }
		/// <summary>
		/// Only this flag varies: an application variable is needed exactly when the trace
		/// recording lives on a remote application.
		/// </summary>
		protected override bool IsApplicationVariableNeeded { get { return TraceRecordingOnRemoteApplication; } }
		protected override bool IsResetTriggerSupported { get { return false; } }
		protected override bool IsStartTraceSupported { get { return false; } }
		protected override bool IsStopTraceSupported { get { return false; } }
		protected override bool IsSaveTraceSupported { get { return false; } }
		protected override bool IsLoadTraceSupported { get { return false; } }

		/// <summary>
		/// Each verbatim fragment starts with a line break and a {0}: label that receives the
		/// integer value of an Enums.StatementNumbers member, so every callback call below is
		/// emitted under its own statement number.
		/// </summary>
		protected override void AddAdditionalStatements( CodeWriter w )
		{
			w.AppendWithoutPrefix( @"
                {0}: pElementCallParam^.parValues := generatedCodeCallback.GetVariableValues(
                        liTimeStamp             := pElementCallParam^.liTimeStamp);", 
				(int)Enums.StatementNumbers.UpdateParValues );

			w.AppendWithoutPrefix( @"
                {0}: pElementCallParam^.paItfTraceMgrVariables := generatedCodeCallback.GetVariables(
                        iCountVariables         => pElementCallParam^.iCountVariables);
                    pElementCallParam^.itfTraceMgrPacket := generatedCodeCallback.GetPacket();",
				(int)Enums.StatementNumbers.UpdatePmVars );

			w.AppendWithoutPrefix( @"
                {0}: error := generatedCodeCallback.GetMinMaxTimestamps(
                        liMinTimestamp         => pElementCallParam^.liTimestampFrom,
                        liMaxTimestamp         => pElementCallParam^.liTimestampTo,
                        liAbsPacketStartTime   => pElementCallParam^.liAbsPacketStartTime);",
				(int)Enums.StatementNumbers.GetMinMaxTimestamps );

			w.AppendWithoutPrefix( @"
                {0}: error := generatedCodeCallback.GetTooltipVariable( 
                    pbyTooltip             => pElementCallParam^.pbyTooltip,
                    psTooltip              => pElementCallParam^.psTooltip,
                    iMaxTooltipLength      => pElementCallParam^.iMaxTooltipLength);",
				(int)Enums.StatementNumbers.UpdateTooltip );
		}
		protected override string ElementCallParamStructure { get { return _identifiers.TraceIdentifiers.TrendStructElementCallParam; } }
		protected override string RequiredIGeneratedCodeCallback { get { return _identifiers.TraceIdentifiers.IGeneratedCodeCallback3; } }
		protected override string IVisuTracePlotDataImplementation { get { return "TrendFbPlotData"; } }
		protected override string OwningElementInstanceName { get { return "pTrend"; } }
		protected override string OwningElementTypeName { get { return _identifiers.TraceIdentifiers.VisuFbElemTrend; } }
		protected override string LocalCallbackTypeName { get { return _identifiers.TraceIdentifiers.TrendFbTraceGeneratedCodeCallbackLocal; } }
		protected override string RemoteCallbackTypeName { get { return _identifiers.TraceIdentifiers.TrendFbTraceGeneratedCodeCallbackRemote; } }
		/// <summary>
		/// {0} is a placeholder for the upper bound, so both arrays are declared with the same
		/// index range.
		/// </summary>
		protected override string CallbackInitializeArrayParameterDecl
		{
            get
            {
                return
@"    axRelevantVariables : ARRAY [0..{0}] OF BOOL;
    arrCursorTimestampValues : ARRAY [0..{0}] OF Real;
";
            }
		}
		protected override string AppearanceSettingsConfMinValMember { get { return "m_liMinVal"; } }
		protected override string AppearanceSettingsConfMaxValMember { get { return "m_liMaxVal"; } }
		protected override string AppearanceSettingsConfRangeMember { get { return "m_liRange"; } }

		/// <summary>
		/// The literal pTrend must match OwningElementInstanceName; renaming one without the other
		/// breaks the generated assignment.
		/// </summary>
		protected override void CreateInitializationStatementsAssignOwner( CodeWriter w )
		{
			w.AppendWithoutPrefix( "generatedCodeCallbackInst.m_pOwningTrend := pTrend;" );
		}
		protected override void CreateInitializationStatementsCallbackUpdate( CodeWriter w )
		{
			w.AppendWithoutPrefix( "error := generatedCodeCallback.ReadTrendData(pElementCallParam);" );
		}
		/// <summary>
		/// Declares the three locals that CreateInitializationStatementsCallbackInitialize fills;
		/// for a remote recording the writer interface type is replaced by the fixed name
		/// VisuElemTrace.ITrendStorageWriter.
		/// </summary>
		protected override string AdditionalDeclarations
		{
			get
			{
				var stTSWriterInterface = _identifiers.TraceIdentifiers.ITrendStorageWriter;
				if ( TraceRecordingOnRemoteApplication )
					stTSWriterInterface = "VisuElemTrace.ITrendStorageWriter";

				return string.Format( @"  itfTrendStorageWriter   : {0};
                        iCountVariables         : INT;
                        psPacketName            : POINTER TO STRING;", stTSWriterInterface );
			}
		}
        /// <summary>
        /// Becomes the generated expression __GVL__TrendRecording__Rec1.g_iCountVariables - 1, so a
        /// recording with 3 variables gives indices 0 to 2.
        /// </summary>
        protected override string VariableArrayUpperBound { get { return string.Format("{0} - 1",TrendRecordingCountVariablesConstant); } }
		protected override void CreateInitializationStatementsCallbackInitialize( CodeWriter w )
		{
            // Copies each implementation instance into the interface array, over the same 0-based
            // bound used in the array declarations.
            w.AppendWithoutPrefix("FOR i := 0 TO {0} DO", VariableArrayUpperBound);
            w.AppendWithoutPrefix("arrItfTraceMgrVariables[i] := arrTraceMgrVariablesImpl[i];");
            w.AppendWithoutPrefix("END_FOR");

			// 0 is passed as the application pointer for local recording; remote recording passes
			// the address of sApplicationForTraceRecording instead.
			string stApplication = "0";
			if ( TraceRecordingOnRemoteApplication )
			{
				stApplication = "ADR(sApplicationForTraceRecording)";
			}

			string stTrendRecordingName = TrendRecordingName;
			string stTrendRecordingPacketNameConstant = TrendRecordingPacketNameConstant;
			string stTrendRecordingCountVariablesConstant = TrendRecordingCountVariablesConstant;

			w.AppendWithoutPrefix( "{{IF defined(variable:{0})}}", stTrendRecordingCountVariablesConstant );
			w.AppendWithoutPrefix( "     iCountVariables := {0};", stTrendRecordingCountVariablesConstant );
			w.AppendWithoutPrefix( "     psPacketName := ADR({0});", stTrendRecordingPacketNameConstant );
			w.AppendWithoutPrefix( "{{ELSE}}" );
			w.AppendWithoutPrefix( "     {{error '{0}' show_compile}}", string.Format( Strings.TrendRecordingNotFound_Error, stTrendRecordingName ) );
			w.AppendWithoutPrefix( "{{END_IF}}" );
			// The storage writer is assigned only when the recording's global instance exposes
			// m_TrendStorageWriter; otherwise this code leaves itfTrendStorageWriter unassigned.
			w.AppendWithoutPrefix( "{{IF defined(variable:__GVL__TrendRecording__{0}.g_TrendRecording_{0}.m_TrendStorageWriter)}}", stTrendRecordingName );
			w.AppendWithoutPrefix( "   itfTrendStorageWriter := __GVL__TrendRecording__{0}.g_TrendRecording_{0}.m_TrendStorageWriter;", stTrendRecordingName );
			w.AppendWithoutPrefix( "{{END_IF}}" );
			// Guarded by the same condition as the first block, so Initialize2 is generated only
			// when iCountVariables and psPacketName were assigned above.
			w.AppendWithoutPrefix( "{{IF defined(variable:{0})}}", stTrendRecordingCountVariablesConstant );
            w.AppendWithoutPrefix("pElementCallParam^.paxRelevantVariables := ADR(axRelevantVariables);");
            w.AppendWithoutPrefix(
@"pElementCallParam^.itfErrorContainer := generatedCodeCallback.Initialize2(
                	parrPlotData                := ADR(arrPlotData),
                    parrPlotAxisY1              := ADR(arrPlotAxisY1),
                    parrPlotDiagram             := ADR(arrPlotDiagram),
                    parrPlot                    := ADR(arrPlot),
                    iCountVariables             := iCountVariables,
                    parrCursorTimestampValues   := ADR(arrCursorTimestampValues),
                    paxRelevantVariables        := ADR(axRelevantVariables),
                    pArrItfTraceMgrVariables    := ADR(arrItfTraceMgrVariables),
                    itfTrendStorageWriter       := itfTrendStorageWriter,
                    pElementCallParam           := pElementCallParam,
                    psApplication               := {0},
                    psPacketName                := psPacketName);", stApplication );
					w.AppendWithoutPrefix( "{{END_IF}}" );
			
					// Remote recording also emits a compile warning when no data server global
					// variable is defined.
					if ( TraceRecordingOnRemoteApplication )
					{
						w.AppendWithoutPrefix( "{{IF NOT defined(variable:__GVL_DataServer.g_DataServer)}}" );
						w.AppendWithoutPrefix( "     {{warning '{0}' show_compile}}", Strings.TrendNoDataserver_Warning );
						w.AppendWithoutPrefix( "{{END_IF}}" );
					}
		}
	}
}
