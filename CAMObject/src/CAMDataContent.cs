/*
 * Bundles the data that describes one cam into a single object with public fields. These are its
 * area, whether it is periodic and its period, lists of points, segments and tappet tracks, an
 * unsigned continuity value and a property object.
 */
using System;
using System.Collections;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.SourceEmbedding;
using PELTELOR.ElreVia.Core.Compiler;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.CAMObject
{
	internal class CAMDataContent : ICAMDataContent
	{
		public CAMArea _Dimension;
		public Boolean _Periodic;
		public Double _Period;
		public ArrayList _Points;
		public ArrayList _Segments;
		public uint _ContinuityRequirements;
		public ArrayList _TappetTracks;
		public CAMProperty _Properties;

		
		/// <summary>
		/// The lists and objects are kept by reference, so later changes the caller makes to them
		/// show through these fields.
		/// </summary>
		public CAMDataContent(string Name, CAMArea Dimension, Boolean Periodic, Double Period,
			ArrayList Points, ArrayList Segments, uint ContinuityRequirements, ArrayList TappetTracks,
			CAMProperty Properties)
		{
			this._Dimension = Dimension;
			this._Periodic = Periodic;
			this._Period = Period;
			this._Points = Points;
			this._Segments = Segments;
			this._ContinuityRequirements = ContinuityRequirements;
			this._TappetTracks = TappetTracks;
			this._Properties = Properties;

		}

	}
}
