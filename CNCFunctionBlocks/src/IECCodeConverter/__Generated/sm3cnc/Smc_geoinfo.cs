using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
#pragma warning disable 109
#pragma warning disable 1591
#pragma warning disable 612

	/// <summary> Converted IEC FunctionBlock sm3cnc.Smc_geoInfo. </summary>
	public class Smc_geoinfo : PELTELOR.ElreVia.ConvertedIECCode.IDeepCopy
	{
		/// <summary>
		/// One path segment with geometry, velocities and per-axis limits. __MOVE deep-copies the
		/// nested positions and vectors, so a copy can be edited without touching the original.
		/// </summary>
		public int iobjno;
		public int isourceline_no;
		public int disentenceno;
		public short imovetype;
		public global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pistartpos;
		public global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pidestpos;
		public double dp1;
		public double dp2;
		public double dp3;
		public double dp4;
		public double dp5;
		public double dp6;
		public double dp7;
		public double dp8;
		public double dp9;
		public double dp10;
		public double dp11;
		public double dp12;
		public double dp13;
		public double dp14;
		public double dp15;
		public double dp16;
		public double dp17;
		public double dp18;
		public global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vx;
		public global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vy;
		public global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vn;
		public double dt1;
		public double dt2;
		public double dtoolradius;
		public double dvel;
		public double dvelend;
		public double dvelendstored;
		public double dvelendsafe;
		public double daccel;
		public double ddecel;
		public double dlength;
		public int winternmark2;
		public short byinternmark;
		public long dwfeatureflags;
		public bool b3dmode;
		public double[] dhelppos;
		public short[] ihelpid;
		public double[] adveladdax;
		public double[] adaccaddax;
		public double[] addecaddax;
		public double[] aadditionalparams;
		public double[] adtoollength;

		public Smc_geoinfo(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			FB_Init(false, false, globalContext);
		}

		#region FB_Init

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			/* initialize instance variables */
			this.iobjno = (int) 0;
			this.isourceline_no = (int) 0;
			this.disentenceno = (int) 0;
			this.imovetype = (short) 0;

			this.pistartpos = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo(globalContext);

			this.pidestpos = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo(globalContext);

			this.dp1 = (double) 0;
			this.dp2 = (double) 0;
			this.dp3 = (double) 0;
			this.dp4 = (double) 0;
			this.dp5 = (double) 0;
			this.dp6 = (double) 0;
			this.dp7 = (double) 0;
			this.dp8 = (double) 0;
			this.dp9 = (double) 0;
			this.dp10 = (double) 0;
			this.dp11 = (double) 0;
			this.dp12 = (double) 0;
			this.dp13 = (double) 0;
			this.dp14 = (double) 0;
			this.dp15 = (double) 0;
			this.dp16 = (double) 0;
			this.dp17 = (double) 0;
			this.dp18 = (double) 0;

			this.vx = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
			// The frame defaults to the identity axes, so a segment never set up still has a valid
			// orientation.
			this.vx.dx /* Smc_geoInfo.vx.dx */ = (double) 1;
			this.vx.dy /* Smc_geoInfo.vx.dy */ = (double) 0;
			this.vx.dz /* Smc_geoInfo.vx.dz */ = (double) 0;

			this.vy = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
			this.vy.dx /* Smc_geoInfo.vy.dx */ = (double) 0;
			this.vy.dy /* Smc_geoInfo.vy.dy */ = (double) 1;
			this.vy.dz /* Smc_geoInfo.vy.dz */ = (double) 0;

			this.vn = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
			this.vn.dx /* Smc_geoInfo.vn.dx */ = (double) 0;
			this.vn.dy /* Smc_geoInfo.vn.dy */ = (double) 0;
			this.vn.dz /* Smc_geoInfo.vn.dz */ = (double) 1;

			this.dt1 = (double) 0;
			// The segment parameter range defaults to 0 to 1.
			this.dt2 = (double) 1;
			this.dtoolradius = (double) 0;
			this.dvel = (double) 0;
			this.dvelend = (double) 0;
			this.dvelendstored = (double) 0;
			this.dvelendsafe = (double) 0;
			// Acceleration and deceleration default to 100 rather than 0, so an unset segment
			// still gives usable values to the limit reductions.
			this.daccel = (double) 100;
			this.ddecel = (double) 100;
			this.dlength = (double) 0;
			this.winternmark2 = (int) 0;
			this.byinternmark = (short) 0;
			this.dwfeatureflags = (long) 0;
			this.b3dmode = (bool) false;
			this.dhelppos = (double[]) __Predefined.__ArrayCopy.__CREATE_0(new int[]{3}/* new int[] {1 .. 3} */, globalContext);
			// The three help ids are indexed from 0 in C#. MAIN reads index 0 for the forwarded
			// markers -2 and -3.
			this.ihelpid = (short[]) __Predefined.__ArrayCopy.__CREATE_1(new int[]{3}/* new int[] {1 .. 3} */, globalContext);
			// Per-axis limit arrays cover axis indices 0 to 7. The velocity checks use indices 1
			// to 7.
			this.adveladdax = (double[]) __Predefined.__ArrayCopy.__CREATE_0(new int[]{8}/* new int[] {0 .. 7} */, globalContext);
			this.adaccaddax = (double[]) __Predefined.__ArrayCopy.__CREATE_0(new int[]{8}/* new int[] {0 .. 7} */, globalContext);
			this.addecaddax = (double[]) __Predefined.__ArrayCopy.__CREATE_0(new int[]{8}/* new int[] {0 .. 7} */, globalContext);
			this.aadditionalparams = (double[]) __Predefined.__ArrayCopy.__CREATE_0(new int[]{3}/* new int[] {1 .. 3} */, globalContext);
			this.adtoollength = (double[]) __Predefined.__ArrayCopy.__CREATE_0(new int[]{3}/* new int[] {1 .. 3} */, globalContext);

		} /* __init */

		/// <summary> Make a deep copy of this instance. </summary>
		public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo copy = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		/// <summary> Copy all variables from obj to this instance. </summary>
		public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo cast = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo) obj;

			this.iobjno = cast.iobjno;
			this.isourceline_no = cast.isourceline_no;
			this.disentenceno = cast.disentenceno;
			this.imovetype = cast.imovetype;
			this.pistartpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo) cast.pistartpos.__getDeepCopy(globalContext);
			this.pidestpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo) cast.pidestpos.__getDeepCopy(globalContext);
			this.dp1 = cast.dp1;
			this.dp2 = cast.dp2;
			this.dp3 = cast.dp3;
			this.dp4 = cast.dp4;
			this.dp5 = cast.dp5;
			this.dp6 = cast.dp6;
			this.dp7 = cast.dp7;
			this.dp8 = cast.dp8;
			this.dp9 = cast.dp9;
			this.dp10 = cast.dp10;
			this.dp11 = cast.dp11;
			this.dp12 = cast.dp12;
			this.dp13 = cast.dp13;
			this.dp14 = cast.dp14;
			this.dp15 = cast.dp15;
			this.dp16 = cast.dp16;
			this.dp17 = cast.dp17;
			this.dp18 = cast.dp18;
			this.vx = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d) cast.vx.__getDeepCopy(globalContext);
			this.vy = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d) cast.vy.__getDeepCopy(globalContext);
			this.vn = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d) cast.vn.__getDeepCopy(globalContext);
			this.dt1 = cast.dt1;
			this.dt2 = cast.dt2;
			this.dtoolradius = cast.dtoolradius;
			this.dvel = cast.dvel;
			this.dvelend = cast.dvelend;
			this.dvelendstored = cast.dvelendstored;
			this.dvelendsafe = cast.dvelendsafe;
			this.daccel = cast.daccel;
			this.ddecel = cast.ddecel;
			this.dlength = cast.dlength;
			this.winternmark2 = cast.winternmark2;
			this.byinternmark = cast.byinternmark;
			this.dwfeatureflags = cast.dwfeatureflags;
			this.b3dmode = cast.b3dmode;
			__Predefined.__ArrayCopy.__MOVE(cast.dhelppos, this.dhelppos, globalContext);
			__Predefined.__ArrayCopy.__MOVE(cast.ihelpid, this.ihelpid, globalContext);
			__Predefined.__ArrayCopy.__MOVE(cast.adveladdax, this.adveladdax, globalContext);
			__Predefined.__ArrayCopy.__MOVE(cast.adaccaddax, this.adaccaddax, globalContext);
			__Predefined.__ArrayCopy.__MOVE(cast.addecaddax, this.addecaddax, globalContext);
			__Predefined.__ArrayCopy.__MOVE(cast.aadditionalparams, this.aadditionalparams, globalContext);
			__Predefined.__ArrayCopy.__MOVE(cast.adtoollength, this.adtoollength, globalContext);

		} /* __move */

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		/// <returns> the value of the return variable. </returns>
		/// <param name="bInitRetains"> if <c>true</c>  the retain variables are initialized (Warm start / Cold start). </param>
		/// <param name="bInCopyCode"> if <c>true</c>  the instance afterwards gets moved into the copy code (online change). </param>
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			this.__init(globalContext);
			return false;

		}

		#endregion

	}

#pragma warning restore 109
#pragma warning restore 1591
#pragma warning restore 612
}
