/*
 * Splits each geometric object taken from an input queue into several shorter objects and appends
 * them to its own output queue, and each call of __main is one cycle of a small state machine. A
 * rising edge of bexecute initializes the output queue (unless bappend continues an earlier run),
 * latches the splitting parameter and validates it. Later cycles attach the caller's buffer, wait
 * until the input queue is full or has reached its end, then generate pieces of the head object
 * until that object is finished or the output is full. Progress is kept in pgo, go, iobjgen and
 * icount between cycles, and every exit goes through SMC_DoBeforeLeave to update edge detection
 * and bbusy.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 1141 "smc_objectsplitter.st"
	public class Smc_objectsplitter
	{
	#region FB Variables
		#line 218
		/// <summary>
		/// Output queue owned by this block; it is exposed through poqdataout and gets its buffer
		/// and capacity from pbybufferoutqueue and nsizeoutqueue on each cycle after the start.
		/// </summary>
		public Smc_outqueue data;
		#line 220
		/// <summary>
		/// Input queue captured from poqdatain at the start and in status 1; objects are always
		/// read from and deleted at its index 0.
		/// </summary>
		public Smc_outqueue poqinterndatain;
		#line 223
		/// <summary>
		/// Refers to the input object being split, not to a copy; it stays set across cycles while
		/// that object is only partly emitted.
		/// </summary>
		public Smc_geoinfo pgo;
		#line 225
		public Smc_posinfo pi;
		#line 226
		/// <summary>
		/// Working piece: a deep copy of pgo made for the first piece, then updated in place and
		/// appended again for each following piece.
		/// </summary>
		public Smc_geoinfo go;
		#line 228
		/// <summary>
		/// Parameter step per piece for spline moves, (dt2 - dt1) / icount, computed once per
		/// object.
		/// </summary>
		public double d;
		#line 229
		/// <summary>
		/// Copy of dsplittingparameter latched on the start edge, so a changed input takes effect
		/// only at the next start.
		/// </summary>
		public double dinternsplittingparameter;
		#line 230
		/// <summary>
		/// Number of the piece being generated, from 1 to icount; it is 0 after a start, so the
		/// first loop pass fetches a new object.
		/// </summary>
		public short iobjgen;
		#line 231
		public short icount;
		#line 233
		/// <summary>
		/// Step state: 0 idle, 1 waiting for an input queue, 10 splitting, 100 finished, aborted or
		/// failed until bexecute falls.
		/// </summary>
		public short istatus;
		#line 235
		/// <summary>
		/// Stays true until the output queue has been initialized once, which forces initialization
		/// on the first start even when bappend is set.
		/// </summary>
		public bool binit;
		#line 236
		public bool boldexecute;
		#line 238
		public int w;
		#line 239
		public long xdwaddr;
		#line 253
		public bool bexecute;
		#line 255
		public bool babort;
		#line 257
		/// <summary>
		/// When set on a later start, the output queue is not reinitialized, so new pieces follow
		/// the ones already in it.
		/// </summary>
		public bool bappend;
		#line 274
		public Smc_outqueue poqdatain;
		#line 283
		/// <summary>
		/// Mode values as in Smc_objectsplittermode: 0 gives a fixed number of pieces per object, 1
		/// divides each object by a piece length.
		/// </summary>
		public short emode;
		#line 285
		public double dsplittingparameter;
		#line 298
		public long nsizeoutqueue;
		#line 300
		public Smc_geoinfo[] pbybufferoutqueue;
		#line 305
		public bool bdone;
		#line 307
		public bool bbusy;
		#line 309
		public bool berror;
		#line 310
		public int werrorid;
		#line 322
		public Smc_outqueue poqdataout;
	#endregion

	#region Constructors
		public Smc_objectsplitter(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.data = new Smc_outqueue(globalContext);
			this.data.bygenerator = (short)20;
			this.poqinterndatain = null;
			this.pgo = null;
			this.pi = new Smc_posinfo(globalContext);
			this.go = new Smc_geoinfo(globalContext);
			this.d = 0.0;
			this.dinternsplittingparameter = 0.0;
			this.iobjgen = (short)0;
			this.icount = (short)0;
			this.istatus = (short)0;
			this.binit = true;
			this.boldexecute = default(bool);
			this.w = 0;
			this.xdwaddr = (long)0L;
			this.bexecute = default(bool);
			this.babort = default(bool);
			this.bappend = default(bool);
			this.poqdatain = null;
			this.emode = (short)0;
			this.dsplittingparameter = 1.0;
			this.nsizeoutqueue = (long)0L;
			this.pbybufferoutqueue = null;
			this.bdone = default(bool);
			this.bbusy = default(bool);
			this.berror = default(bool);
			this.werrorid = 0;
			this.poqdataout = null;
		}

		#endregion
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_objectsplitter copy = new Smc_objectsplitter(globalContext);
			copy.__MOVE(this, globalContext);

			return copy;
		}
		/// <summary>
		/// Deep-copies the output queue and the position and piece records but copies the queue,
		/// buffer and object references, so a copy shares the caller's input queue, buffer and pgo;
		/// poqdataout still refers to the source's data until the copy's __main reassigns it.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_objectsplitter source = (Smc_objectsplitter)obj;
			this.data = (Smc_outqueue) source.data.__getDeepCopy(globalContext);
			this.poqinterndatain = source.poqinterndatain;
			this.pgo = source.pgo;
			this.pi = (Smc_posinfo) source.pi.__getDeepCopy(globalContext);
			this.go = (Smc_geoinfo) source.go.__getDeepCopy(globalContext);
			this.d = source.d;
			this.dinternsplittingparameter = source.dinternsplittingparameter;
			this.iobjgen = source.iobjgen;
			this.icount = source.icount;
			this.istatus = source.istatus;
			this.binit = source.binit;
			this.boldexecute = source.boldexecute;
			this.w = source.w;
			this.xdwaddr = source.xdwaddr;
			this.bexecute = source.bexecute;
			this.babort = source.babort;
			this.bappend = source.bappend;
			this.poqdatain = source.poqdatain;
			this.emode = source.emode;
			this.dsplittingparameter = source.dsplittingparameter;
			this.nsizeoutqueue = source.nsizeoutqueue;
			this.pbybufferoutqueue = source.pbybufferoutqueue;
			this.bdone = source.bdone;
			this.bbusy = source.bbusy;
			this.berror = source.berror;
			this.werrorid = source.werrorid;
			this.poqdataout = source.poqdataout;
		}
	#region FB Init+Main
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext )
		{
			__init(globalContext);
			return false;
		}

		public virtual  void __main(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
				#line 1158
				this.poqdataout = this.data;
				#line 1166
				// A start needs a rising edge of bexecute while babort is false; the start cycle
				// ends with a return, so no piece is produced in it.
				if (((this.bexecute) && ((!(this.babort))))) {
					#line 1168
					this.poqinterndatain = this.poqdatain;
					#line 1170
					if (((!(this.boldexecute)))) {
						#line 1172
						// The output queue is reset on the first start and on every start without
						// bappend; with bappend its contents are kept, and only SMC_InitAction
						// clears its end-of-list flag.
						if (((((this.binit)) || ((!(this.bappend)))))) {
							#line 1175
							__globalContext.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
							#line 1177
							this.binit = false;
						}
						#line 1180
						SMC_InitAction(globalContext);
						#line 1182
						// Checked after latching: mode 0 rejects a count below 1 and mode 1 a
						// length of 0 or less, with error 1820; emode values other than 0 and 1
						// pass this check and later take the fixed-count branch.
						if (((((this.emode == 0) && ((this.dinternsplittingparameter < 1.0d)))) || ((((this.emode == 1) && ((this.dinternsplittingparameter <= 0.0d))))))) {
							#line 1184
							this.berror = true;
							#line 1185
							this.werrorid = 1820;
							#line 1186
							this.istatus = (short)100;

						}
						else {
							#line 1189
							this.istatus = (short)1;

						}

						#line 1192
						SMC_DoBeforeLeave(globalContext);
						#line 1193
						return;

					}
				}

				#line 1198
				// Buffer and capacity are applied on every cycle after the start, even when idle,
				// so the caller may supply them after the start edge.
				this.data.pbybuffer = this.pbybufferoutqueue;
				#line 1200
				__globalContext.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);
				#line 1202
				if (((this.istatus == 0))) {
					#line 1204
					SMC_DoBeforeLeave(globalContext);
					#line 1205
					return;

				}
				#line 1208
				else if (((this.istatus == 1))) {
					#line 1210
					this.poqinterndatain = this.poqdatain;
					#line 1212
					if (((this.poqinterndatain != __globalContext.Sm3basic.Math_Globals.null_Renamed))) {
						#line 1214
						this.istatus = (short)10;

					}

				}

				#line 1219
				if (((this.istatus != 100))) {
					#line 1221
					// A missing input, buffer or capacity pauses without an error; the status is
					// kept and the check repeats next cycle.
					if (((((this.poqinterndatain == __globalContext.Sm3basic.Math_Globals.null_Renamed)) || ((((this.pbybufferoutqueue == __globalContext.Sm3basic.Math_Globals.null_Renamed)) || ((this.nsizeoutqueue == 0L))))))) {
						#line 1223
						SMC_DoBeforeLeave(globalContext);
						#line 1224
						return;

					}

					#line 1227
					// The input must carry the identifier that Smc_outqueue.__init writes; any
					// other value ends the run with error 1501.
					if (((this.poqinterndatain.woutqueuestructid != 39032))) {
						#line 1229
						this.berror = true;
						#line 1230
						this.werrorid = 1501;
						this.istatus = (short)100;
						#line 1231
						SMC_DoBeforeLeave(globalContext);
						#line 1232
						return;

					}

					#line 1235
					this.data.strprogramname.__MOVE(this.poqinterndatain.strprogramname);
					#line 1237
					// Abort ends the run in status 100 without setting bdone or berror, and a
					// partly split object stays in the input queue.
					if (((this.babort))) {
						#line 1239
						this.istatus = (short)100;
						#line 1240
						SMC_DoBeforeLeave(globalContext);
						#line 1241
						return;

					}

					#line 1244
					if (((((this.poqinterndatain.ncapacity == 0L)) || ((this.data.bfull))))) {
						#line 1246
						SMC_DoBeforeLeave(globalContext);
						#line 1247
						return;

					}

					#line 1250
					// Splitting runs only when the input is full or at end of list and holds at
					// least one object; otherwise only the end-of-list flag is passed on. Example:
					// an input at end of list with 0 objects sets data.bendoflist and bdone and
					// moves to status 100.
					if (((((((!(this.poqinterndatain.bendoflist))) && ((!(this.poqinterndatain.bfull))))) || ((__globalContext.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0))))) {
						#line 1252
						this.data.bendoflist = this.poqinterndatain.bendoflist;
						#line 1253
						this.bdone = this.data.bendoflist;
						#line 1255
						if (((this.bdone))) {
							#line 1257
							this.istatus = (short)100;

						}

						#line 1260
						SMC_DoBeforeLeave(globalContext);
						#line 1261
						return;

					}

				}

				#line 1266
				if (((this.istatus == 10))) {
					#line 1268
					// Produces pieces until the current object is finished or the output queue is
					// full; when it is full, iobjgen, icount, pgo and go keep their values and the
					// next cycle continues with the next piece.
					do {
						#line 1272
						this.iobjgen++;
						#line 1274
						// iobjgen passing icount means the previous object is done, or none was
						// fetched since the start, so the head of the input is fetched and its
						// piece count computed.
						if (((this.iobjgen > this.icount))) {
							#line 1276
							this.pgo = __globalContext.Sm3cnc.Smc_getobj(this.poqinterndatain, (int)(0), globalContext);
							#line 1278
							if (((this.emode == 1))) {
								#line 1281
								// Example: dlength 25 and parameter 10 give 25/10 + 1 - eps, just
								// under 3.5, which gives 3 pieces of length 8.33 each.
								this.icount = PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT((this.pgo.dlength / this.dinternsplittingparameter + 1.0d - __globalContext.Sm3math.Globals.g_fsmc_cnc_eps));

							}
							else {
								#line 1286
								// The parameter itself is the count, so 4.0 gives 4 pieces
								// whatever the object's length.
								this.icount = PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(this.dinternsplittingparameter);

							}

							#line 1289
							this.iobjgen = (short)1;

						}

						#line 1292
						// Types 2, 3, 8 and 9 are the circle and ellipse types of Smc_movtyp; for
						// them dt1 is a start value and dt2 a span, so each piece gets dt2 /
						// icount.
						if (((this.pgo.imovetype == 2 || this.pgo.imovetype == 3 || this.pgo.imovetype == 8 || this.pgo.imovetype == 9))) {
							#line 1294
							if (((this.iobjgen == 1))) {
								#line 1296
								// Set up once per object: pieces before the last one end at the
								// object's velocity dvel, and the span and length are divided
								// evenly.
								this.go = (Smc_geoinfo) this.pgo.__getDeepCopy(globalContext);
								#line 1297
								this.go.dvelend = this.pgo.dvel;
								#line 1298
								this.go.dt2 = this.pgo.dt2 / this.icount;
								#line 1299
								this.go.dlength = this.pgo.dlength / this.icount;

							}

							#line 1302
							SMC_CalcAddAxes(globalContext);
							#line 1304
							// Piece k starts at dt1 + (k-1)/icount of the span; for example, dt1
							// 0, dt2 90 and icount 3 give starts 0, 30 and 60, each with span 30.
							this.go.dt1 = this.pgo.dt1 + (this.iobjgen - 1.0d) / this.icount * this.pgo.dt2;
							#line 1305
							// Only the last piece takes the object's own end velocity, so the
							// sequence ends as the unsplit object would.
							if (((this.iobjgen == this.icount))) {
								#line 1307
								this.go.dvelend = this.pgo.dvelend;

							}

							#line 1312
							// Start and end points are recomputed from the updated parameters,
							// then the length and the orientation axes, before the piece is
							// appended.
							__globalContext.Sm3cnc.Smc_calcstartpnt(this.go, globalContext);
							#line 1314
							__globalContext.Sm3cnc.Smc_calcendpnt(this.go, globalContext);
							#line 1317
							__globalContext.Sm3cnc.Smc_calclengthgeo(this.go, globalContext);
							#line 1319
							SMC_CalcOrientationAxes(globalContext);
							#line 1320
							__globalContext.Sm3cnc.Smc_appendobj(this.data, this.go, globalContext);

						}
						else if (((this.pgo.imovetype == 5 || this.pgo.imovetype == 10 || this.pgo.imovetype == 11))) {
							#line 1324
							if (((this.iobjgen == 1))) {
								#line 1327
								this.go = (Smc_geoinfo) this.pgo.__getDeepCopy(globalContext);
								#line 1328
								this.go.dvelend = this.pgo.dvel;
								#line 1329
								// Spline types 5, 10 and 11 treat dt1 and dt2 as the ends of an
								// interval, which is cut into icount equal parts of size d.
								this.d = (this.pgo.dt2 - this.pgo.dt1) / this.icount;
								#line 1330
								this.go.dlength = this.pgo.dlength / this.icount;

							}

							#line 1333
							SMC_CalcAddAxes(globalContext);
							#line 1335
							// Example: dt1 0, dt2 1 and icount 4 give d 0.25, and piece 3 covers
							// 0.5 to 0.75.
							this.go.dt1 = this.pgo.dt1 + (this.iobjgen - 1.0d) * this.d;
							#line 1336
							this.go.dt2 = this.go.dt1 + this.d;
							#line 1337
							if (((this.iobjgen == this.icount))) {
								#line 1339
								this.go.dvelend = this.pgo.dvelend;

							}

							#line 1342
							__globalContext.Sm3cnc.Smc_calcstartpnt(this.go, globalContext);
							#line 1344
							__globalContext.Sm3cnc.Smc_calcendpnt(this.go, globalContext);
							#line 1347
							__globalContext.Sm3cnc.Smc_calclengthgeo(this.go, globalContext);
							#line 1349
							SMC_CalcOrientationAxes(globalContext);
							#line 1350
							__globalContext.Sm3cnc.Smc_appendobj(this.data, this.go, globalContext);

						}
						else {
							#line 1354
							// Other move types, such as lines, are appended unchanged as one
							// piece; setting icount to 1 ends the loop after this pass.
							this.icount = (short)1;
							#line 1355
							__globalContext.Sm3cnc.Smc_appendobj(this.data, this.pgo, globalContext);

						}

					}
					while (!(((((this.iobjgen >= this.icount)) || ((this.poqdataout.bfull))))));
					#line 1360
					if (((this.iobjgen >= this.icount))) {
						#line 1362
						// The input object is deleted only after its last piece was appended, so a
						// full output queue never drops a partly split object.
						__globalContext.Sm3cnc.Smc_deleteobj(this.poqinterndatain, (int)(0), globalContext);
						#line 1364
						// The run finishes only when the input is empty and marked as end of list.
						if (((((__globalContext.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0)) && ((this.poqinterndatain.bendoflist))))) {
							#line 1366
							this.data.bendoflist = true;
							#line 1367
							this.bdone = true;
							#line 1368
							this.istatus = (short)100;

						}

					}

				}
				#line 1373
				else if (((((this.istatus == 100)) && ((!(this.bexecute)))))) {
					#line 1375
					// A finished, aborted or failed run is reset only once bexecute is false, so
					// its result stays visible while bexecute is held.
					this.bdone = false;
					#line 1376
					this.berror = false;
					#line 1377
					this.werrorid = 0;
					#line 1378
					this.istatus = (short)0;

				}

				#line 1383
				// Every path out of __main calls this, so boldexecute always follows bexecute.
				SMC_DoBeforeLeave(globalContext);



		}

		#endregion
		#line 1388
		/// <summary>
		/// Sets the piece's start and end position records by interpolating the whole object at the
		/// fractions (k-1)/icount and k/icount; for example, piece 2 of 4 uses 0.25 and 0.5.
		/// </summary>
		public virtual  void SMC_CalcAddAxes(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
				#line 1390
				__globalContext.Sm3cnc.Smc_getpntpi(this.go.pistartpos, this.pgo, (this.iobjgen - 1.0d) / this.icount, globalContext);
				#line 1391
				__globalContext.Sm3cnc.Smc_getpntpi(this.go.pidestpos, this.pgo, (this.iobjgen + 1 - 1.0d) / this.icount, globalContext);


		}
		#line 1396
		/// <summary>
		/// Prepares a run on the start edge: it clears the output's end-of-list flag and bdone,
		/// latches the parameter and zeroes both counters.
		/// </summary>
		public virtual  void SMC_InitAction(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
				#line 1398
				this.data.bendoflist = false;
				#line 1399
				this.bdone = false;
				#line 1400
				this.dinternsplittingparameter = this.dsplittingparameter;
				#line 1401
				this.iobjgen = (short)0;
				#line 1402
				this.icount = (short)0;


		}
		#line 1464
		public virtual bool Fb_exit(bool bInCopyCode, IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
				#line 1466
				return false;


		}
		#line 1470
		/// <summary>
		/// bbusy is true only in statuses 1 and 10, false when idle (0) or ended (100).
		/// </summary>
		public virtual  void SMC_DoBeforeLeave(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
				#line 1472
				this.boldexecute = this.bexecute;
				#line 1473
				this.bbusy = ((this.istatus > 0) && ((this.istatus < 100)));


		}
		#line 1477
		/// <summary>
		/// For each of da3, da4 and da5 whose flag bit 8, 16 or 32 is set in the start or end
		/// position, recomputes the piece's start and end values from the object's da, db or dc at
		/// the piece's fractions.
		/// </summary>
		public virtual  void SMC_CalcOrientationAxes(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
				#line 1480
				// Zero-length objects are skipped because the stored values are multiplied by
				// dlength before the call and the result is divided by it afterwards.
				if (((this.pgo.dlength > 0.0d))) {
					#line 1482
					this.w = (this.pgo.pistartpos.wauxdata | this.pgo.pidestpos.wauxdata) & 0x0000FFFF;
					#line 1485
					if (((((this.w & 8)) > 0))) {
						#line 1487
						this.go.pistartpos.da3 = __globalContext.Sm3cnc.Smc_getorientationaxisvel((this.iobjgen - 1.0d) / this.icount, this.pgo.pistartpos.da, this.pgo.pidestpos.da, this.pgo.pistartpos.da3 * this.pgo.dlength, this.pgo.pidestpos.da3 * this.pgo.dlength, globalContext) / this.pgo.dlength;
						#line 1488
						this.go.pidestpos.da3 = __globalContext.Sm3cnc.Smc_getorientationaxisvel((this.iobjgen + 1 - 1.0d) / this.icount, this.pgo.pistartpos.da, this.pgo.pidestpos.da, this.pgo.pistartpos.da3 * this.pgo.dlength, this.pgo.pidestpos.da3 * this.pgo.dlength, globalContext) / this.pgo.dlength;

					}

					#line 1490
					if (((((this.w & 16)) > 0))) {
						#line 1492
						this.go.pistartpos.da4 = __globalContext.Sm3cnc.Smc_getorientationaxisvel((this.iobjgen - 1.0d) / this.icount, this.pgo.pistartpos.db, this.pgo.pidestpos.db, this.pgo.pistartpos.da4 * this.pgo.dlength, this.pgo.pidestpos.da4 * this.pgo.dlength, globalContext) / this.pgo.dlength;
						#line 1493
						this.go.pidestpos.da4 = __globalContext.Sm3cnc.Smc_getorientationaxisvel((this.iobjgen + 1 - 1.0d) / this.icount, this.pgo.pistartpos.db, this.pgo.pidestpos.db, this.pgo.pistartpos.da4 * this.pgo.dlength, this.pgo.pidestpos.da4 * this.pgo.dlength, globalContext) / this.pgo.dlength;

					}

					#line 1495
					if (((((this.w & 32)) > 0))) {
						#line 1497
						this.go.pistartpos.da5 = __globalContext.Sm3cnc.Smc_getorientationaxisvel((this.iobjgen - 1.0d) / this.icount, this.pgo.pistartpos.dc, this.pgo.pidestpos.dc, this.pgo.pistartpos.da5 * this.pgo.dlength, this.pgo.pidestpos.da5 * this.pgo.dlength, globalContext) / this.pgo.dlength;
						#line 1498
						this.go.pidestpos.da5 = __globalContext.Sm3cnc.Smc_getorientationaxisvel((this.iobjgen + 1 - 1.0d) / this.icount, this.pgo.pistartpos.dc, this.pgo.pidestpos.dc, this.pgo.pistartpos.da5 * this.pgo.dlength, this.pgo.pidestpos.da5 * this.pgo.dlength, globalContext) / this.pgo.dlength;

					}

				}


		}
	}
}
