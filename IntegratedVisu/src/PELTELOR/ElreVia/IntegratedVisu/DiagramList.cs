/*
 * A list of plot diagrams that is also its own enumerator. GetEnumerator resets the list and
 * returns the list itself, and MoveNext, GetCurrent and Reset all work on the one _DICURRINDEX
 * cursor, so a second walk over the same instance restarts the first one. __getDeepCopy and __MOVE
 * copy the entries and the cursor, but source and copy share the same diagram objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	using System.Collections.Generic;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

			public class DiagramList : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable
			{
				/// <summary>
				/// Cursor of the enumeration; -1 means before the first entry, so the first
				/// MoveNext lands on 0.
				/// </summary>
				public int _DICURRINDEX;
				private List<IPlotDiagram> _vector;


				public DiagramList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					this._vector = new List<IPlotDiagram>();
					this._DICURRINDEX = -1;			
				}

				public object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					DiagramList result = new DiagramList(GlobalContext);
					result.__MOVE(this, GlobalContext);
					return result;
				}

				public void __MOVE(object source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					// Throws InvalidCastException unless the source is a DiagramList; clearing
					// first drops all of this list's old entries.
					DiagramList _from = (DiagramList)source;
					this._vector.Clear();
					this._vector.AddRange(_from._vector);
					this._DICURRINDEX = _from._DICURRINDEX;
				}

				public int dhy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   // Returns Capacity, not Count, so the result can be larger than the number of
				   // diagrams held.
				   return this._vector.Capacity;
				}

				public int Count(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   return _vector.Count;
				}

				public void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					_vector.Clear();
				}

				public IPlotDiagramEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { Reset(GlobalContext); return this; }
				}

				public void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { this._DICURRINDEX = -1; return; }
				}

				/// <summary>
				/// Example with two diagrams: the cursor goes from -1 to 0 (true), then 1 (true),
				/// then 2 (false); further calls keep raising it and keep returning false until
				/// Reset.
				/// </summary>
				public bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { this._DICURRINDEX++; return this.prvIsValidIndex(GlobalContext); }
				}

				public IPlotDiagram GetAt(long index, LongWrapper indexWrapper, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					IPlotDiagram __RETVAL = null;
					// An index at or past Count returns a new PlotDiagram rather than null, so callers
					// always receive a diagram; that PlotDiagram is not stored in the list.
					if (index < _vector.Count)
					{
						__RETVAL = _vector[(int)index];
					}
					else
					{
						__RETVAL = new PlotDiagram(GlobalContext);
					}
					return __RETVAL;
				}

				public long Add(IPlotDiagram value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					// Nulls and duplicates are stored as given; the result is 0 whatever position
					// the diagram takes.
					_vector.Add(value);
					return 0;
				}

				public IPlotDiagram GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				{
				   // Outside a valid cursor this returns null, unlike indexed reading, which
				   // returns a new PlotDiagram.
				   IPlotDiagram __RETVAL = ((IPlotDiagram) null);
				   if (prvIsValidIndex(GlobalContext)) 
				   {
				       __RETVAL = GetAt(this._DICURRINDEX, null, GlobalContext);
				   }
				   return __RETVAL; }
				}

				private bool prvIsValidIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   // True only for 0 to Count-1; with an empty list Count-1 is -1, so no cursor
				   // value passes.
				   return 0 <= this._DICURRINDEX && !(this._DICURRINDEX > this.Count(GlobalContext) - 1);
				}

				/// <summary>
				/// Replaces the entry when the index is below Count and otherwise appends at the
				/// end: index 5 on a two-item list adds the diagram at position 2.
				/// </summary>
				public void diu(long index, IPlotDiagram value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { if (this._vector.Count > index) { this._vector[(int)index] = value; return; } else { this.Add(value, GlobalContext); return; } }
				}
			}
}
