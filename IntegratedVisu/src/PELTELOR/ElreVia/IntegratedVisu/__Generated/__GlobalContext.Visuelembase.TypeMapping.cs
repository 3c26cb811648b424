/*
 * Adds helper methods to the nested __Visuelembase part of __GlobalContext, for visualization
 * elements and their client data. Every method takes the IGlobalContext and casts it back to
 * __GlobalContext to reach shared services: the style table, error-code constants, the
 * visualization instance and string utilities. MapTypeName resolves a dashed type name in up to
 * three steps: a "Types" list, then a "Type-Mapping" list, then a "Type-Fallback" entry, all from
 * the style table. The other methods cover three areas: stepping through a client's shape elements
 * by index, translating element type codes, and reading a counted word array out of an event
 * buffer. The rest convert geometry or pass text and measuring requests on to platform services.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using __Predefined;

	/* private class platform support begins */
	using System.Windows.Forms;
	/* private class platform support ends */

	public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IVisuGlobalContextProxy8, IVisuGlobalContextAccess7, IVisuGlobalContextTraceAccess
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Returns the name unchanged unless it has a DashText separator. With a separator, the
			/// prefix up to and including the last separator picks three style keys, and the part
			/// after it is checked against those lists. A style lookup error at the "Types" step
			/// ends the method at once. At the later steps an error only moves on to the next step.
			/// </summary>
			public __IecString MapTypeName(__IecString name, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				// Works on a deep copy, so the __MOVE and __DELETE calls below never change the
				// caller's string.
				name = name.__getDeepCopy();
				__IecString result = new __IecString();
				__IecString lookup = null;
				__IecString prefix = new __IecString();
				__IecString listText = new __IecString();
				__IecString suffix = new __IecString();
				__IecString fallbackKey = new __IecString();
				__IecString typesKey = new __IecString();
				__IecString mappingKey = new __IecString();
				long errorCode = 0L;
				short lastPosition = 0;
				short position = 0;
				__IecString search = new __IecString();
				bool found = false;
				// The result starts as the unchanged name, and every early return hands back that
				// value.
				result.__MOVE(name);
				search.__MOVE(__GlobalContext.DashText);
				// __FIND gives a 1-based position, or 0 when the separator is absent, so found
				// stays false and the name comes back as is.
				position = __IecString.__FIND(name, search);
				found = false;
				if ((position > 0)) {
					found = true;
					// Searches again from one past each hit until FindString yields no further
					// match. lastPosition keeps the last occurrence, so only the final separator
					// divides prefix from suffix.
					while ((position > 0)) {
						lastPosition = position;
						position = __globalcontext.Stringutils.FindString(name, search, IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short) ((position + 1)))), GlobalContext);
					}
				}
				if (found) {
					// Deletes everything after lastPosition and keeps the separator. For "ab-cd",
					// lastPosition is 3, so 2 characters are removed from position 4, which gives
					// the prefix "ab-".
					prefix.__MOVE(__IecString.__DELETE(name, ((int) ((__IecString.__LEN(name) - lastPosition))), ((int) ((lastPosition + 1)))));
					mappingKey.__MOVE(__IecString.__CONCAT(prefix, "Type-Mapping"));
					fallbackKey.__MOVE(__IecString.__CONCAT(prefix, "Type-Fallback"));
					typesKey.__MOVE(__IecString.__CONCAT(prefix, "Types"));
					// The call asks __DELETE to remove lastPosition + 1 characters at position 0.
					// The result is the suffix that is matched against the style lists below.
					suffix.__MOVE(__IecString.__DELETE(name, lastPosition + 1, 0));
				}
				else {
					return result;
				}
				// The style call reports its status through a LongWrapper. Its value is copied
				// back into errorCode, which is then compared with ErrorCode0 as the success code.
				LongWrapper typesResult = new LongWrapper();
				typesResult.value = errorCode;
				{
					string temp_returnvalue = __globalcontext.Visuelembase.Commands.Style.GetString(typesKey.GetString(), null, ((LongWrapper) typesResult), ((IGlobalContext) GlobalContext));
					errorCode = typesResult.value;
					lookup =new __IecString(temp_returnvalue);
				}
				// The list and the suffix are both wrapped in pipes so that only a whole entry
				// matches. "|ab|" is found in "|ab|xy|" but not in "|abc|".
				if (errorCode == __globalcontext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0) {
					listText.__MOVE(__IecString.__CONCAT("|", lookup));
					listText.__MOVE(__IecString.__CONCAT(listText, "|"));
					search.__MOVE(__IecString.__CONCAT("|", suffix));
					search.__MOVE(__IecString.__CONCAT(search, "|"));
					if ((__IecString.__FIND(listText, search) > 0)) {
						// A suffix already listed under the prefix's "Types" key is a known type,
						// so the name is returned without mapping.
						return result;
					}
				}
				else {
					// If the "Types" key cannot be read, no mapping is tried at all.
					return result;
				}
				// mappingResult starts from errorCode, which is ErrorCode0 at this point, because
				// every other outcome has already returned.
				LongWrapper mappingResult = new LongWrapper();
				mappingResult.value = errorCode;
				{
					string temp_returnvalue = __globalcontext.Visuelembase.Commands.Style.GetString(mappingKey.GetString(), null, ((LongWrapper) mappingResult), ((IGlobalContext) GlobalContext));
					errorCode = mappingResult.value;
					lookup =new __IecString(temp_returnvalue);
				}
				// Mapping entries have the form "source->target", separated by pipes. The search
				// text "|suffix->" anchors on the start of an entry.
				if (errorCode == __globalcontext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0) {
					listText.__MOVE(__IecString.__CONCAT("|", lookup));
					listText.__MOVE(__IecString.__CONCAT(listText, "|"));
					search.__MOVE(__IecString.__CONCAT("|", suffix));
					search.__MOVE(__IecString.__CONCAT(search, "->"));
					// lastPosition is reused here to hold the match position inside listText, not
					// the separator position.
					lastPosition = __IecString.__FIND(listText, search);
					if ((lastPosition > 0)) {
						// The first delete cuts away the text up to the matched "|suffix->". The
						// next "|" then marks the end of that entry's target, and the second
						// delete cuts from that pipe onward, which leaves only the target.
						listText.__MOVE(__IecString.__DELETE(listText, __IecString.__LEN(search) + lastPosition, 0));
						lastPosition = __IecString.__FIND(listText, "|");
						listText.__MOVE(__IecString.__DELETE(listText, ((int) ((__IecString.__LEN(listText) - lastPosition + 1))), lastPosition));
						// The mapped target keeps the original prefix, so only the part after the
						// last separator is replaced.
						result.__MOVE(__IecString.__CONCAT(prefix, listText));
						return result;
					}
				}
				// Reached when the mapping key could not be read or held no entry for this suffix.
				LongWrapper fallbackResult = new LongWrapper();
				fallbackResult.value = errorCode;
				{
					string temp_returnvalue = __globalcontext.Visuelembase.Commands.Style.GetString(fallbackKey.GetString(), null, ((LongWrapper) fallbackResult), ((IGlobalContext) GlobalContext));
					errorCode = fallbackResult.value;
					lookup =new __IecString(temp_returnvalue);
				}
				if (errorCode == __globalcontext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0) {
					// If the fallback key cannot be read either, result is still the unchanged
					// name.
					result.__MOVE(__IecString.__CONCAT(prefix, lookup));
				}
				return result;
			}

			/// <summary>
			/// Returns false for any client data. No field of clientData is read.
			/// </summary>
			public bool CheckClientData(visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				bool result = false;
				return result;
			}

			/// <summary>
			/// Indexes the client's item array by Info.Revision, which serves as the current
			/// element position moved by AdvanceElementIndex. Items must hold a ShapeElement[] for
			/// the cast to succeed.
			/// </summary>
			public visuelembase.VisuElement2 GetCurrentElement(visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				visuelembase.VisuElement2 element = null;
				visuelembase.ShapeElement[] elements = null;
				elements = ((visuelembase.ShapeElement[]) clientData.Info.Items);
				element = elements[clientData.Info.Revision];
				return element;
			}

			/// <summary>
			/// Moves Info.Revision by step only when the new index stays below ItemCount. For
			/// example, Revision 3, step 2 and ItemCount 5 leaves the index at 3. The returned flag
			/// is never set, so callers always get false, whether the index moved or not.
			/// </summary>
			public bool AdvanceElementIndex(visuelembase.ClientData2 clientData, short step, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				bool result = false;
				int nextIndex = 0;
				// Compared with the shared NullObject constant, so client data equal to it is left
				// untouched.
				if ((!(clientData==__globalcontext.Visuelembase.Constants2.NullObject))) {
					nextIndex = ((int) ((clientData.Info.Revision + ((int) step))));
					if ((nextIndex < clientData.Info.ItemCount)) {
						clientData.Info.Revision = nextIndex;
					}
				}
				return result;
			}

			/// <summary>
			/// Translates an element type code into a visualization type code through a chain of
			/// equality tests. For example, 10 gives 15 and 4 gives 5. Codes not listed give 29.
			/// </summary>
			public short Visu_FctGetVisuType(long elementType, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				short visuType = 0;
				if ((elementType == 0L)) {
					visuType = 0;
				}
				else {
					if ((elementType == 1L)) {
						visuType = 30;
					}
					else {
						if ((elementType == 2L)) {
							visuType = 2;
						}
						else {
							if ((elementType == 10L)) {
								visuType = 15;
							}
							else {
								if ((elementType == 6L)) {
									visuType = 14;
								}
								else {
									if ((elementType == 3L)) {
										visuType = 3;
									}
									else {
										if ((elementType == 11L)) {
											visuType = 16;
										}
										else {
											if ((elementType == 7L)) {
												visuType = 1;
											}
											else {
												if ((elementType == 4L)) {
													visuType = 5;
												}
												else {
													if ((elementType == 12L)) {
														visuType = 17;
													}
													else {
														if ((elementType == 8L)) {
															visuType = 4;
														}
														else {
															if ((elementType == 5L)) {
																visuType = 28;
															}
															else {
																if ((elementType == 13L)) {
																	visuType = 27;
																}
																else {
																	if ((elementType == 9L)) {
																		visuType = 26;
																	}
																	else {
																		if ((elementType == 14L)) {
																			visuType = 6;
																		}
																		else {
																			if ((elementType == 15L)) {
																				visuType = 22;
																			}
																			else {
																				if ((elementType == 20L)) {
																					visuType = 20;
																				}
																				else {
																					if ((elementType == 19L)) {
																						visuType = 18;
																					}
																					else {
																						if ((elementType == 18L)) {
																							visuType = 7;
																						}
																						else {
																							if ((elementType == 21L)) {
																								visuType = 19;
																							}
																							else {
																								if ((elementType == 16L)) {
																									visuType = 8;
																								}
																								else {
																									if ((elementType == 17L)) {
																										visuType = 31;
																									}
																									else {
																										if ((elementType == 37L)) {
																											// Some results come from fields of VariableNames
																											// rather than literals, so they follow whatever
																											// those fields hold.
																											visuType = __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyTwo;
																										}
																										else {
																											if ((elementType == 22L)) {
																												visuType = 13;
																											}
																											else {
																												if ((elementType == 46L)) {
																													visuType = __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyThree;
																												}
																												else {
																													if ((elementType == 47L)) {
																														visuType = __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFour;
																													}
																													else {
																														if ((elementType == 48L)) {
																															visuType = __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFive;
																														}
																														else {
																															if ((elementType == 28L)) {
																																visuType = 11;
																															}
																															else {
																																// DelayMs and DelayAltMs are compared only after
																																// every literal code above, so a literal match
																																// earlier in the chain takes precedence over them.
																																if (((elementType == 26L) 
																																			|| (elementType == __globalcontext.Visuelembase.VariableNames.DelayMs))) {
																																	visuType = 9;
																																}
																																else {
																																	if ((elementType == __globalcontext.Visuelembase.VariableNames.DelayAltMs)) {
																																		visuType = 5;
																																	}
																																	else {
																																		visuType = 29;
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				return visuType;
			}

			/// <summary>
			/// Fills values with count words stored at offset in the event data, after a stored
			/// count word that must equal count. It returns true only when that count matched and
			/// all entries were read.
			/// </summary>
			public bool ReadWordArray(visuelembase.ClientData2 clientData, cmpvisuhandler.VisuEvent visuEvent, int offset, Int16[] values, short count, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				bool success = false;
				visuelembase.ByteBuffer buffer = new visuelembase.ByteBuffer(GlobalContext);
				long eventLength = 0L;
				long requiredLength = 0L;
				short storedCount = 0;
				short index = 0;
				short value = 0;
				// Events from any source other than bve return false here, before the exe
				// countdown at the end of the method.
				if ((!(visuEvent.Source == __globalcontext.Cmpvisuhandler.EventKind.bve))) {
					return success;
				}
				// Needed length is offset plus two bytes per word, masked to 32 bits. For example,
				// offset 4 and count 3 need 10 bytes.
				requiredLength = ((IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(offset) + IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(count) * 2) & 0x00000000ffffffff);
				cmpvisuhandler.VisuEvent lengthEvent = visuEvent;
				// fby on the event supplies the available length here, and is called again below
				// for the buffer size.
				long rawLength = __globalcontext.Visuelembase.fby(lengthEvent, GlobalContext);
				eventLength = ((rawLength) & 0x00000000ffffffff);
				if (((eventLength >= requiredLength) 
							&& (!(values==__globalcontext.Visuelembase.Constants2.NullObject)))) {
					cmpvisuhandler.VisuEvent sizeEvent = visuEvent;
					long eventSize = __globalcontext.Visuelembase.fby(sizeEvent, GlobalContext);
					// The buffer wraps the event's data with that size, and the seek places the
					// next read at the given offset.
					buffer.Initialize(visuEvent.Data, eventSize, ((short) 0), GlobalContext);
					buffer.Seek(offset, GlobalContext);
					BoolWrapper countFlag = new BoolWrapper();
					countFlag.value = false;
					{
						int temp_returnvalue = buffer.ReadInt(countFlag, GlobalContext);
						storedCount = IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_INT(temp_returnvalue);
					}
					// A stored count that differs from the requested count leaves values unwritten
					// and success false.
					if ((storedCount == count)) {
						index = 1;
						while ((index<=storedCount)) {
							BoolWrapper valueFlag = new BoolWrapper();
							valueFlag.value = false;
							{
								int temp_returnvalue = buffer.ReadInt(valueFlag, GlobalContext);
								value = IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_INT(temp_returnvalue);
							}
							// Index runs from 1 to storedCount, so words land in values[0] to
							// values[count - 1].
							values[index - 1] = value;
							index++;
						}
						success = true;
					}
				}
				// Runs whether or not the read succeeded. Each call decrements exe down to 0, and
				// when it reaches 0 the client is passed to ahg.CloseTextRecordBatch. A counter already at 0
				// triggers the call again.
				if ((0 < clientData.GlobalData.exe)) {
					clientData.GlobalData.exe = ((short) ((clientData.GlobalData.exe - 1)));
				}
				if ((0 == clientData.GlobalData.exe)) {
					visuelembase.ClientData2 releasedClient = clientData;
					clientData.GlobalData.ChartMath.CloseTextRecordBatch(releasedClient, GlobalContext);
				}
				return success;
			}

			/// <summary>
			/// Builds an origin-plus-size record from corner points 0 and 2. X and Y come from
			/// point 0, and Extra1 and Extra2 hold the horizontal and vertical distance to point 2.
			/// For points (10,20) and (50,80), Extra1 is 40 and Extra2 is 60.
			/// </summary>
			public visuelembase.ShapePoint GetRectangleFromPoints(visuelembase.ChildSlots points, IGlobalContext GlobalContext)
			{
				// Deep copies keep both the caller's points and the returned record separate from
				// the working locals.
				points = (visuelembase.ChildSlots) points.__getDeepCopy(GlobalContext);
				visuelembase.ShapePoint result = new visuelembase.ShapePoint(GlobalContext);
				visuelembase.ShapePoint rectangle = new visuelembase.ShapePoint(GlobalContext);
				rectangle.X = points.Items[0].X;
				rectangle.Y = points.Items[0].Y;
				rectangle.Extra2 = ((short) ((points.Items[2].Y - points.Items[0].Y)));
				rectangle.Extra1 = ((short) ((points.Items[2].X - points.Items[0].X)));
				rectangle.Extra3 = 0;
				result = (visuelembase.ShapePoint) rectangle.__getDeepCopy(GlobalContext);
				return result;
			}

			/// <summary>
			/// Passes the text to the global visualization instance's GetTextlistEntryCount and
			/// returns its short result directly.
			/// </summary>
			public short LookupTextIndex(string text, IGlobalContext GlobalContext)
			{
				/* private class platform support begins */
				return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.GetTextlistEntryCount(text);
				/* private class platform support ends */
			}

			/// <summary>
			/// Converts the IEC string to a plain string and forwards it to LookupTextIndex.
			/// </summary>
			public short ResolveTextIndex(__IecString text, __IecString textList, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				text = text.__getDeepCopy();
				textList = textList.__getDeepCopy();
				short index = 0;
				index = 0;
				index = __globalcontext.Visuelembase.LookupTextIndex(text.GetString(), GlobalContext);
				return index;
			}

			/// <summary>
			/// Forwards the text to the visualization instance's GetUsedLintTextIds and returns its
			/// array as given.
			/// </summary>
			public long[] LookupTextIds(string text, IGlobalContext GlobalContext)
			{
				/* private class platform support begins */
				return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.GetUsedLintTextIds(text);
				/* private class platform support ends */
			}

			/// <summary>
			/// Converts the IEC string to a plain string and forwards it to LookupTextIds. The
			/// array comes back from that call unchanged.
			/// </summary>
			public long[] ResolveTextIds(__IecString text, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				text = text.__getDeepCopy();
				long[] ids = null;
				ids = null;
				ids = __globalcontext.Visuelembase.LookupTextIds(text.GetString(), GlobalContext);
				return ids;
			}

			/// <summary>
			/// The returned characters and the width and height wrappers all come from whichever
			/// measurer interface handles the call.
			/// </summary>
			public char[] MeasureStringApproximately(IStringApproxMeasurer measurer, Int16[] characterWidths, char[] text, bool isUnicode, short fontSize, string fontName, short fontFlags, long fontColor, short maxWidth, ShortWrapper width, ShortWrapper height, IGlobalContext GlobalContext)
			{
				char[] result = null;
				
				/* private class platform support begins */
				IStringApproxMeasurer2 measurer2 = null;
				// Only an IStringApproxMeasurer2 accepts isUnicode. The older interface is called
				// without it, so that flag has no effect there.
				if ( ( ( measurer2 = measurer as IStringApproxMeasurer2 ) ) != null ) {
					result = measurer2.MeasureStringApproximately2(characterWidths, text, isUnicode, fontSize, fontName, fontFlags, fontColor, maxWidth, width, height, GlobalContext);
				}
				else {
					result = measurer.MeasureStringApproximately(characterWidths, text, fontSize, fontName, fontFlags, fontColor, maxWidth, width, height, GlobalContext);
				}
				return result;
				/* private class platform support ends */
			}

			/// <summary>
			/// Uses the same interface test as MeasureStringApproximately: the isUnicode flag
			/// reaches the measurer only through MeasureRepresentativeCharacters2.
			/// </summary>
			public void MeasureRepresentativeCharacters(IStringApproxMeasurer measurer, bool isUnicode, Int16[] characterWidths, visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				IStringApproxMeasurer2 measurer2 = null;
				if ( ( ( measurer2 = measurer as IStringApproxMeasurer2 ) ) != null ) {
					measurer2.MeasureRepresentativeCharacters2(characterWidths, ((IVisuStructClientData)clientData), isUnicode, GlobalContext);
				}
				else {
					measurer.MeasureRepresentativeCharacters(characterWidths, ((IVisuStructClientData)clientData), GlobalContext);
				}
			}

			/// <summary>
			/// Returns the initial result of 0 for any time value.
			/// </summary>
			public long ConvertToLocalTime(long time, IGlobalContext GlobalContext)
			{
				long result = 0L;
				visuelembase.ElementLayout layout = new visuelembase.ElementLayout(GlobalContext);
				visuelembase.TypedValue typedValue = new visuelembase.TypedValue(GlobalContext);
				visuelembase.SysTimeDate timeDate = new visuelembase.SysTimeDate(GlobalContext);
				systimertc.SystemTimeDateValues utcValues = new systimertc.SystemTimeDateValues(GlobalContext);
				systimertc.SystemTimeDateValues localValues = new systimertc.SystemTimeDateValues(GlobalContext);
				return result;
			}

			/// <summary>
			/// Copies the start point to TopLeft and the end point to BottomRight without
			/// reordering. A range whose start lies right of or below its end therefore gives a
			/// rectangle with its corners swapped.
			/// </summary>
			public cmpvisuhandler.VisuRectangle ToVisuRectangle(visuinterfaces.PointRange range, IGlobalContext GlobalContext)
			{
				range = (visuinterfaces.PointRange) range.__getDeepCopy(GlobalContext);
				cmpvisuhandler.VisuRectangle result = new cmpvisuhandler.VisuRectangle(GlobalContext);
				cmpvisuhandler.VisuRectangle rectangle = new cmpvisuhandler.VisuRectangle(GlobalContext);
				rectangle.TopLeft.X = range.StartPoint.X;
				rectangle.TopLeft.Y = range.StartPoint.Y;
				rectangle.BottomRight.X = range.EndPoint.X;
				rectangle.BottomRight.Y = range.EndPoint.Y;
				result = (cmpvisuhandler.VisuRectangle) rectangle.__getDeepCopy(GlobalContext);
				return result;
			}

		}
	}
}
