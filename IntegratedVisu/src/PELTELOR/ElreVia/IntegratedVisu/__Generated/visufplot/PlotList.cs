/*
 * Keeps an ordered list of IPlot objects and acts as its own enumerator. GetEnumerator rewinds the
 * cursor _DICURRINDEX and returns the list itself, so every enumeration over one instance moves
 * the same cursor. MoveNext advances that cursor, and GetCurrent reads through GetPlot once
 * prvIsValidIndex accepts the index. GetPlot and SetPlot take 64-bit positions and handle
 * positions at or past the end by returning a new Plot or by appending.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System;
using System.Collections.Generic;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class PlotList : IPlotEnumerator, IPlotEnumerable
	{ 

	        private List<IPlot> lstPlots;

	        /// <summary>
	        /// Cursor position; -1 means before the first element, where the constructor and Reset
	        /// put it.
	        /// </summary>
	        public int _DICURRINDEX;
	        
		public PlotList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    this.lstPlots = new List<IPlot>();

	            _DICURRINDEX = -1;
	         }

		public object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
		{ 
			var duplicateObject = new PlotList(GlobalContext); 
			duplicateObject.__MOVE(this, GlobalContext); 
			return duplicateObject ; 
		}
		
		/// <summary>
		/// The list ends up holding the same IPlot references as the source, in the same order, and
		/// takes over its cursor. The plots themselves are not duplicated, so both lists share
		/// them. MoveObject must be a PlotList or the cast throws.
		/// </summary>
		public void __MOVE(
			       object MoveObject,
                               PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
			      )
		{
		 var jms = (PlotList) MoveObject;		   
		   
		 this.lstPlots.Clear();
		 this.lstPlots.AddRange(jms.lstPlots);
		 
 		 this._DICURRINDEX = jms._DICURRINDEX;
		}
		
            /// <summary>
            /// Returns the list's allocated capacity, which can be larger than GetCount.
            /// </summary>
            public int GetCapacity(
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                       )
            {
                return this.lstPlots.Capacity;
            }
            
            public int GetCount(
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                   )
            {
                return this.lstPlots.Count;
            }
            
            public void Clear(
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                     )
            {
                this.lstPlots.Clear();
            }
            
            public IPlotEnumerator GetEnumerator(
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                     )
            {
                this.Reset(GlobalContext);
                return this;
            }


            public void Reset(
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                     )
            {
                 this._DICURRINDEX = -1;
            }

            /// <summary>
            /// The cursor is incremented first, so the first call after Reset lands on index 0. On
            /// an empty list, or past the end, the call returns false and the cursor stays out of
            /// range.
            /// </summary>
            public bool MoveNext(
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                     )
            {
                this._DICURRINDEX++;
                return this.prvIsValidIndex(GlobalContext);
            }

            public IPlot GetPlot(
                                Int64  pPos,
                                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper pError,
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                       )
            {
                IPlot retVal = null;

                // A position at or past the end yields a new Plot instead of an exception. A
                // negative position reaches the indexer, where List throws
                // ArgumentOutOfRangeException.
                if (pPos < this.lstPlots.Count)
                {
                    retVal = this.lstPlots[(int)pPos];
                }
                else
                {
                    retVal = new Plot(GlobalContext);
                }
                
                return retVal;
            }

            public Int64 AddPlot(
                                IPlot pPlot,
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
                                )
            {
                this.lstPlots.Add(pPlot);

                // Returns 0 on every call.
                return 0;
            }

            public IPlot GetCurrent(
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
	                       )
            {
                IPlot retVal=null;

                if (this.prvIsValidIndex(GlobalContext))
                {
                    retVal = this.GetPlot(this._DICURRINDEX,null, GlobalContext);
                }

                return retVal;
            }

            private bool prvIsValidIndex(
                   PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
                )
            {
                // For an empty list the upper limit is -1, so no index passes.
                return ((0 <= this._DICURRINDEX) && 
                        (this._DICURRINDEX <= (this.GetCount(GlobalContext)-1)));
            }


            public void SetPlot(
                                long pPos,
                                IPlot pPlot,
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
                       )
            {
                // Any position at or beyond Count appends at the end, so with Count 2 a call for
                // position 5 puts the plot at index 2.
                if (this.lstPlots.Count <= pPos)
                {
                    this.AddPlot(pPlot, GlobalContext);
                }
                else
                {
                    this.lstPlots[(int)pPos] = pPlot;
                }
            }
	}
}
