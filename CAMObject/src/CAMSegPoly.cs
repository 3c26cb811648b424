/*
 * Provides an abstract polynomial cam segment whose subclasses supply the degree and the
 * coefficient array. GetLanguageModel turns the segment into an IEC structure literal. That
 * literal holds the start and end X, the POLY segment type, the degree, the coefficients, and the
 * Y, V, A and J values of both boundary points, all formatted as LReal.
 */
using System;
using System.Linq;
using System.Text;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.CodeGenerator;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Compiler;

namespace PELTELOR.ElreVia.CAMObject
{
	[TypeGuid("{9F1ABA6D-7BA5-49F6-972B-0961E355E5AD}")]
	[StorageVersion("4.17.0.0")]
	public abstract class CamSegPoly : CAMStandardSegment, ICamSegmentLanguageModel
	{
		#region standard segment interface methods

		public abstract int Degree { get; }

		public abstract double[] GetCoefficients();

		#endregion

		#region ICamSegmentLanguageModel Members

		/// <summary>
		/// The result has the shape (xStart, xEnd, t, u:=(poly:=(p:=(deg, ad:=[...]), left:=(...),
		/// right:=(...)))). The ad array lists the coefficients in the order GetCoefficients
		/// returns them, separated by ", ".
		/// </summary>
		public string GetLanguageModel()
		{
			var converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, false, DisplayMode.FormattedBestNotation);
			var sb = new StringBuilder();

			sb.Append("(xStart:= ");
			sb.Append(converter.GetReal(StartPoint.X, TypeClass.LReal));
			sb.Append(", xEnd:= ");
			sb.Append(converter.GetReal(EndPoint.X, TypeClass.LReal));
			sb.Append(", t:= SMC_CAM_SEGMENT_TYPE.POLY, u:= ");
			sb.Append("(poly:= ");
			sb.Append("(p:= ");
			sb.Append("(deg:= ");
			// The integer degree is written through the LReal formatter, like every other number
			// here.
			sb.Append(converter.GetReal(Degree, TypeClass.LReal));
			sb.Append(", ad:= [");
			sb.Append(string.Join(", ", GetCoefficients().Select(c => converter.GetReal(c, TypeClass.LReal))));
			sb.Append("]), ");
			sb.Append("left:= ");
			sb.Append("(y:= " + converter.GetReal(_cp0.Y, TypeClass.LReal) + ", v:= " + converter.GetReal(_cp0.V, TypeClass.LReal) + ", a:= " + converter.GetReal(_cp0.A, TypeClass.LReal) + ", j:= " + converter.GetReal(_cp0.J, TypeClass.LReal) + "), ");
			sb.Append("right:= ");
			sb.Append("(y:= " + converter.GetReal(_cp1.Y, TypeClass.LReal) + ", v:= " + converter.GetReal(_cp1.V, TypeClass.LReal) + ", a:= " + converter.GetReal(_cp1.A, TypeClass.LReal) + ", j:= " + converter.GetReal(_cp1.J, TypeClass.LReal) + ")");
			// These close, in order, the group that holds p, left and right, then poly's group,
			// then the outer structure.
			sb.Append(")))");

			return sb.ToString();
		}

		public virtual Version GetMinSoftmotionVersion()
		{
			return new Version(0, 0, 0, 0);
		}

		#endregion

		#region constructors

		protected CamSegPoly()
		{
		}

		/// <summary>
		/// Delegates to the standard-segment copy constructor, which clones both points and copies
		/// the min and max values.
		/// </summary>
		protected CamSegPoly(CamSegPoly c)
			: base(c)
		{
		}

		#endregion
	}
}
