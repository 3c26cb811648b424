/*
 * Provides a batch-only command that opens the named cam for modification, applies one verb to it
 * and hands the object back to the object manager. ExecuteBatch reads the verb and the cam path
 * and passes the rest to the cam's own editing and calculation methods. It reports results through
 * the script message category via Output. Point and Number parse every number with the invariant
 * culture, and Text formats numbers back with at most six decimals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// The editing of an OEM cam in batch mode, in place of its editor (which is not here). Batch
	/// words "gmcam", then:
	///   show CAM                                  the segments and their points
	///   clear CAM                                 no segments left
	///   segment CAM TYPE X:Y[:V[:A]] X:Y[:V[:A]] [SHARES...]  appends a segment (TYPE as the editor
	///                                             names it: Line, Poly3, Poly5, "Spline 4-3-4 beginning
	///                                             seg", "Spline 4-3-4", "Floating Trapezoid", ...)
	///   insertpoint CAM X Y [V [A]]               inserts a point
	///   modify CAM N start|end X:Y[:V[:A]]        moves the start or end point of segment N (from 0)
	///   knife CAM NAME [VALUES...]                sets a rotary-knife profile; with no other
	///                                             rotary knife in the cam, the cam becomes that profile
	///   check CAM                                 continuity, period and dimension
	///   values CAM X                              slave position, velocity, acceleration, jerk at X
	/// </summary>
	[TypeGuid("{335789B9-4215-4B70-8819-CE2E5D7B88D0}")]
	public class GMCAMCommand : ICommand
	{
		public Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

		public string[] BatchCommand => new[] { "gmcam" };

		public string Name => "GM cam";

		public string Description => "Edits an electronic cam of the GM Programmer in batch mode.";

		public string ToolTipText => Description;

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		public bool Enabled => true;

		/// <summary>
		/// Never shown in a menu or toolbar, so the command is reached only through its batch word.
		/// </summary>
		public bool IsVisible(bool bContextMenu) => false;

		public void AddedToUI()
		{
		}

		public void RemovedFromUI()
		{
		}

		/// <summary>
		/// arguments[0] is the verb and arguments[1] the cam's object path; everything after them
		/// becomes args, so args[0] is the first word after the cam.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments.Length < 2)
				throw new ArgumentException("Usage: gmcam show|clear|segment|insertpoint|modify|knife|check|values CAM ...");
			IProject project = SystemInstances.Engine.Projects.PrimaryProject ?? throw new InvalidOperationException("There is no project.");
			IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, ObjectPaths.Find(arguments[1]));
			GMCAMObject cam = mo.Object as GMCAMObject ?? throw new ArgumentException("'" + mo.Name + "' is no GM cam.");
			string[] args = arguments.Skip(2).ToArray();
			// The read-only verbs clear this, so SetObject at the end reports the cam as
			// unchanged.
			bool bChanged = true;
			switch (arguments[0])
			{
				case "show":
					bChanged = false;
					for (int i = 0; i < cam.NumberOfSegments; i++)
					{
						ICAMSegment cs = cam.GetSegment(i);
						Output(string.Format("{0}: {1} {2} .. {3}{4}", i, cs.SegmentType, Text(cs.StartPoint), Text(cs.EndPoint), ((IGMCAMSegment)cs).IsCompeleted ? "" : " (not complete)"));
					}
					break;
				case "clear":
					cam.ClearAllSegment();
					break;
				case "segment":
					if (args.Length < 3)
						throw new ArgumentException("Usage: gmcam segment CAM TYPE X:Y[:V[:A]] X:Y[:V[:A]] [SHARES...]");
					// Shares start at the fourth word after the cam; with none given,
					// CreateSegment receives null instead of an empty list.
					List<double> shares = args.Skip(3).Select(Number).ToList();
					// Only when the cam has no segment and exactly one point is that point removed
					// before the new segment is built from the two given points.
					if (cam.NumberOfSegments == 0 && cam.NumberOfPoints == 1)
						cam.DeleteObject(cam.GetPoint(0));	// the lone point of a cleared cam
					if (!cam.CreateSegment(args[0], Point(args[1]), Point(args[2]), shares.Count > 0 ? shares : null))
						throw new ArgumentException("No segment type: " + args[0]);
					if (args[0] == "Spline 4-3-4 end seg")
						cam.UpdateSegmentForSpline(true, true);	// the spline group is closed
					cam.UpdateSegments();
					break;
				case "insertpoint":
					if (args.Length < 2)
						throw new ArgumentException("Usage: gmcam insertpoint CAM X Y [V [A]]");
					// Missing values are padded with zeros: insertpoint CAM 10 5 gives v = 10, 5,
					// 0, 0, so V and A are 0; numbers beyond the fourth are parsed but ignored.
					double[] v = args.Select(Number).Concat(new double[4]).ToArray();
					if (!cam.InsertPoint(v[0], v[1], v[2], v[3], 0))
						throw new ArgumentException("No point of the cam lies left of " + args[0] + ".");
					break;
				case "modify":
					ModifyPoint(cam, args);
					break;
				case "knife":
					if (args.Length < 1)
						throw new ArgumentException("Usage: gmcam knife CAM NAME [VALUES...]");
					// With NAME alone, the profile's values are left as they are and only the
					// creation step below can run.
					if (args.Length > 1)
						cam.ModifyGMSegmentModelRotaryknife(args[0], args.Skip(1).Select(Number).ToList());
					if (!cam.HasSegRotary())
					{
						// the profile spans the master and slave range of the cam
						CAMPoint end = new CAMPoint(cam.Dimension.dMasterEnd, cam.Dimension.dSlaveEnd, 0, 0, 0);
						// With no rotary-knife segment yet, the created profile replaces segment
						// 0; a type that does not produce a rotary knife is refused before
						// anything is replaced.
						ICAMSegment knife = ((IGMCAMSegmentManager)cam.CAMSegmentManager).CreateGMSegment(args[0], new CAMPoint(0, 0, 0, 0, 0), end);
						if (!(knife is CAMSegRotaryKnife))
							throw new ArgumentException("No rotary-knife profile: " + args[0]);
						if (!cam.ModifySegment(0, knife))
							throw new InvalidOperationException("The rotary-knife profile was not made.");
					}
					cam.UpdateSegments();
					break;
				case "check":
					Output("Continuity of velocity and acceleration: " + (cam.CheckContinuityForPolynomial() ? "yes" : "no"));
					Output("Period: " + (cam.CheckPeriod() ? "the ends are set to rest, period " + Text(cam.Period) : "not periodic"));
					Output("Dimension: " + (cam.CheckDimension() ? "points were moved into" : "all points within") + " " + Text(cam.Dimension.dMasterStart) + ".." + Text(cam.Dimension.dMasterEnd) + " x " + Text(cam.Dimension.dSlaveStart) + ".." + Text(cam.Dimension.dSlaveEnd));
					break;
				case "values":
					bChanged = false;
					if (args.Length != 1)
						throw new ArgumentException("Usage: gmcam values CAM X");
					double x = Number(args[0]);
					// The calculations run only after a segment holding X is found, so an X
					// outside every complete segment is refused instead of evaluated.
					if (cam.GetSegmentWithPoint(x) == null)
						throw new ArgumentException("No complete segment of the cam holds the master position " + args[0] + ".");
					Output(string.Format("X = {0}: position {1}, velocity {2}, acceleration {3}, jerk {4}", Text(x), Text(cam.CalcSlaveValue(x)), Text(cam.CalcVelValue(x)), Text(cam.CalcAccValue(x)), Text(cam.CalcJerkValue(x))));
					break;
				default:
					throw new ArgumentException("Unknown: gmcam " + arguments[0]);
			}
			// Reached only when no exception was thrown; bChanged tells the object manager whether
			// the verb altered the cam.
			SystemInstances.ObjectMgr.SetObject(mo, bChanged, null);
		}

		static void ModifyPoint(GMCAMObject cam, string[] args)
		{
			int n;
			if (args.Length != 3 || !int.TryParse(args[0], out n) || (args[1] != "start" && args[1] != "end"))
				throw new ArgumentException("Usage: gmcam modify CAM N start|end X:Y[:V[:A]]");
			ICAMSegment cs = cam.GetSegment(n) ?? throw new ArgumentException("The cam has no segment " + n + ".");
			bool bStart = args[1] == "start";
			// The edit is made on a clone and only handed to ModifySegment, which decides whether
			// the new point is accepted; the segment's other end is passed as it is.
			IGMCAMPoint p = (IGMCAMPoint)((ICloneable)(bStart ? cs.StartPoint : cs.EndPoint)).Clone();
			string[] parts = args[2].Split(':');
			// Missing coordinates keep their old values: modify CAM 2 end 90 sets only the X of
			// segment 2's end point to 90 and leaves Y, V and A as they were.
			double[] values = parts.Select(Number).ToArray();
			p.X = values[0];
			p.Y = values.Length > 1 ? values[1] : p.Y;
			p.V = values.Length > 2 ? values[2] : p.V;
			p.A = values.Length > 3 ? values[3] : p.A;
			p.IsXCompleted = p.IsYCompleted = true;
			if (!cam.ModifySegment(n, bStart ? p : cs.StartPoint, bStart ? cs.EndPoint : p, bStart ? PointTypeOfSegment.START : PointTypeOfSegment.END))
				throw new ArgumentException("The point of segment " + n + " cannot be moved there.");
		}

		static CAMPoint Point(string st)
		{
			// 10:5 becomes the point 10, 5 with V and A at 0, while 1:2:3:4:5 and a bare 10 are
			// refused.
			double[] v = st.Split(':').Select(Number).ToArray();
			if (v.Length < 2 || v.Length > 4)
				throw new ArgumentException("A point is X:Y, X:Y:V or X:Y:V:A: " + st);
			return new CAMPoint(v[0], v[1], v.Length > 2 ? v[2] : 0, v.Length > 3 ? v[3] : 0, 0);
		}

		static double Number(string st)
		{
			double d;
			// The invariant culture means a decimal point: 1.5 and 1e3 are accepted and 1,5 is
			// not, whatever the machine's language.
			if (!double.TryParse(st, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				throw new ArgumentException("Not a number: " + st);
			return d;
		}

		/// <summary>
		/// Rounds to six decimals and drops trailing zeros: 0.1234567 gives 0.123457, and 2.0 gives
		/// 2.
		/// </summary>
		static string Text(double d) => Math.Round(d, 6).ToString("0.######", CultureInfo.InvariantCulture);

		static string Text(ICAMPoint p) => Text(p.X) + ":" + Text(p.Y) + ":" + Text(p.V) + ":" + Text(p.A);

		static void Output(string stText)
		{
			SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Information));
		}
	}
}
