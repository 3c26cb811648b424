/*
 * Keeps the open dialogs of one client and queues requests to open or close them. OpenDialog,
 * OpenDialog2, OpenDialog4, bul and bjk claim a free eam slot through eau, while CloseDialog and
 * bct claim one through bmv. edp, which SetClientData calls after it sets dfe, eag, eah and eai,
 * applies the queued slots to the client's lists eag.djn and eag.djo and records the affected
 * areas in eak for GetUpdateRects. Paint, HandleInput, GetUpdateRects, acc, bmw and ace visit the
 * listed dialogs and wrap each per-dialog call between edh and eci, both computed from the entry's
 * stored rd and flags. Placement comes from eba and ecp, which center a dialog in eah or in the
 * visible area and may scale it, or from eck, which keeps a stored origin, while ead holds the
 * registered dialogs that ecz finds by name and ech picks by open state.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    
    public class Dzu : Cec , Bug , Iv , Iu , Cx, _3S.ElreVia.VisuGenerated.IDialogManagerBase, _3S.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement, Buk
    {        
        public _3S.ElreVia.VisuGenerated.IVisualisationIEC[] duz;
        /// <summary>
        /// Registered dialogs. RegisterDialog adds to it through cfh and UnregisterDialog removes
        /// through cfg. cft serves as the exclusive upper bound of every index loop over it, and
        /// ebr turns an index into a dialog through GetVisualization. ecz, ech, buj, abz and
        /// GetDialog all work with these positions.
        /// </summary>
        public Cff ead;
        public long[] eae;
        public Cer eaf;
        /// <summary>
        /// Client data of the client currently served, assigned only in SetClientData. Paint,
        /// HandleInput, edp, ecm, acc, ecp and the edh/eci pair dereference it directly (dfe.agg,
        /// dfe.agk, dfe.cb), so SetClientData has to run before any of them.
        /// </summary>
        public Dz dfe;
        /// <summary>
        /// The client's dialog lists, taken from dfe.agg.djh in SetClientData. djn holds Cel
        /// entries, which the code treats as modal, and djo holds Ceq entries, treated as modeless.
        /// HandleInput, ace, acd and bmw treat the last entry of a list as the topmost. Its djm
        /// field keeps the djm of the last request edp applied and gates requests whose agl has bit
        /// 64.
        /// </summary>
        public Dji eag;
        /// <summary>
        /// Copy of the client's area, taken from qo.bec when its vo.vf minus vn.vf is positive and
        /// from qo.ago otherwise. Every eba call in this class receives it as eec, so centered
        /// dialogs are placed inside it.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe eah;
        /// <summary>
        /// Taken from qo.agg.ahp in SetClientData. edp processes eam slots only while this differs
        /// from E.yd, and eds sends each close event to it before the listed dialogs.
        /// </summary>
        public _3S.ElreVia.VisuGenerated.IVisualisationIEC eai;
        /// <summary>
        /// Set when edp lists a modal dialog whose GetName(false) is FileOpenSave and cleared when
        /// edp closes such a dialog. While it is set, every edp call runs the Dow.dpx command tag
        /// again through Czt.czv.ExecuteByTag.
        /// </summary>
        public bool eaj;
        /// <summary>
        /// 21 entries of areas waiting to be reported. edp stores a dialog area in the rd of the
        /// first entry whose bin is false and sets bin. GetUpdateRects widens each marked area,
        /// hands it to dfe.agg.bx.tf and clears bin again. When the scan finds no free entry, edp
        /// stores nothing for that change.
        /// </summary>
        public Eap[] eak;
        public int eal;
        /// <summary>
        /// 21 request slots, filled by eau (open, ear true) and bmv (close, ear false) and drained
        /// by edp. bin marks a slot in use. abv and abs name the dialog and client, abw the modal
        /// choice, rd the requested position, agl the flags and djm the value of eao at queue time.
        /// bum and bow are carried into the list entry when it opens and copied back when it
        /// closes.
        /// </summary>
        public Eaq[] eam;
        /// <summary>
        /// Copied into the djm of every queued request. edp compares that copy with eag.djm before
        /// applying a request whose agl has bit 64.
        /// </summary>
        public long eao;
        /// <summary>
        /// Delegates to arm, which runs __init. A new instance therefore has its arrays and slot
        /// objects allocated, while dfe, eag and eai stay unset until SetClientData.
        /// </summary>
        public Dzu(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            arm( false ,  false  , GlobalContext);
        }
        #pragma warning disable
        /// <summary>
        /// Allocates the four 21-element arrays and fills eak and eam with fresh objects, so later
        /// loops can read eak[i].bin and eam[i].bin directly. It also sets dfe, eag and eai to
        /// null, which SetClientData assigns later.
        /// </summary>
        public new virtual void __init( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            Dzu __InternalThis = this;
            
            {
                var arraySize = new int[]{ 21 };
                __InternalThis.duz = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_17( arraySize, GlobalContext);
            }
            ead = new Cff(GlobalContext);
            
            {
                var arraySize = new int[]{ 21 };
                __InternalThis.eae = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_18( arraySize, GlobalContext);
            }
            eaf = new Cer(GlobalContext);
            dfe = null;
            eag = null;
            eah = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            eai = null;
            eaj =  false ;
            
            {
                var arraySize = new int[]{ 21 };
                __InternalThis.eak = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_19( arraySize, GlobalContext);
            }
            {
                int i = 0;
                
                // Indices 0 to 20 inclusive cover all 21 elements created above. Without this
                // loop, eak's entries would not be created here.
                for (i = 0; i <= 20; i+=1) {
                    {
                        eak[i] = new Eap(GlobalContext);
                    }
                }
                
            }
            eal = -1;
            
            {
                var arraySize = new int[]{ 21 };
                __InternalThis.eam = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_20( arraySize, GlobalContext);
            }
            {
                int i = 0;
                
                // Same 0 to 20 range as for eak. eau and bmv write into these objects in place and
                // never replace them.
                for (i = 0; i <= 20; i+=1) {
                    {
                        eam[i] = new Eaq(GlobalContext);
                    }
                }
                
            }
            // eao starts at 0, so every request djm stamps with 0 until something else changes
            // eao.
            eao = 0;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Builds a fresh instance, whose constructor already runs __init, and lets __MOVE
        /// overwrite its fields from this one.
        /// </summary>
        public new virtual object __getDeepCopy( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            Dzu __InternalReturn = new Dzu(GlobalContext);
            __InternalReturn.__MOVE(this, GlobalContext);
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Takes every field from obj. ead, eaf and eah receive their own __getDeepCopy results,
        /// while dfe, eag and eai end up referring to the same objects as the source.
        /// </summary>
        public new virtual void __MOVE( object obj , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
            Dzu __InternalRightSide = ((Dzu)(obj));
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __InternalRightSide.duz ,  duz  , GlobalContext);
            ead = ((Cff)(__InternalRightSide.ead.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __InternalRightSide.eae ,  eae  , GlobalContext);
            eaf = ((Cer)(__InternalRightSide.eaf.__getDeepCopy(GlobalContext)));
            dfe = __InternalRightSide.dfe;
            eag = __InternalRightSide.eag;
            eah = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(__InternalRightSide.eah.__getDeepCopy(GlobalContext)));
            eai = __InternalRightSide.eai;
            eaj = __InternalRightSide.eaj;
            // eak is assigned by reference, so after __MOVE both instances hold the same eak array
            // object. eam is instead passed to __ArrayCopy.__MOVE.
            eak = __InternalRightSide.eak;
            eal = __InternalRightSide.eal;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __InternalRightSide.eam ,  eam  , GlobalContext);
            eao = __InternalRightSide.eao;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Re-runs __init, which resets all fields to their starting values, including the slot
        /// arrays and any client set by SetClientData.
        /// </summary>
        public new virtual void arm( bool clb , bool baj , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
            __init(GlobalContext);
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Reports first the areas edp queued in eak and then lets each listed dialog report its
        /// own. Each dialog's call is wrapped in edh and eci, with modeless entries using flags 0
        /// and modal entries their stored agl. The acb argument is passed through to every dialog,
        /// and the result is always true.
        /// </summary>
        public virtual  bool GetUpdateRects( short acb , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            int _i =  0 ;
            {
                // Scans eak from 0 through Edu.edt inclusive, one index further than the eam loops
                // in eau, bmv, cef and edp, which stop at Edu.edt - 1.
                for (_i = 0; _i <= __InternalGlobalContext.Visuelembase.Edu.edt; _i+=1) {
                    if (eak[_i].bin)
                    {
                        {
                            // Widens each queued area by 10 on every side before handing it on.
                            // For example, vn (100, 50) and vo (300, 200) become vn (90, 40) and
                            // vo (310, 210).
                            eak[_i].rd.vn.vf = (short)(eak[_i].rd.vn.vf - 10);
                            eak[_i].rd.vn.vg = (short)(eak[_i].rd.vn.vg - 10);
                            eak[_i].rd.vo.vf = (short)(eak[_i].rd.vo.vf + 10);
                            eak[_i].rd.vo.vg = (short)(eak[_i].rd.vo.vg + 10);
                            dfe.agg.bx.tf(eak[_i].rd, GlobalContext);
                            // Clearing bin reports each queued area once and frees the entry for
                            // the next edp call.
                            eak[_i].bin =  false ;
                        }
                    }
                }
            }
            {
                // Modeless entries go first with flags 0, so bit 2 placement through ecp does not
                // apply to them.
                for (_i = 0; _i <= ( eag.djo.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modelessEntry = eag.djo.cen(_i, GlobalContext);
                        if (modelessEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                // edh and eci take identical arguments around the dialog's own
                                // call, so the values eci passes to ahg.sn match those edh passed
                                // to ahg.rk.
                                edh(null , modelessEntry.dbv.abv, modelessEntry.dbv.rd, 0 , GlobalContext);
                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dbv.abv)).GetUpdateRects(acb, GlobalContext);
                                eci(null , modelessEntry.dbv.abv, modelessEntry.dbv.rd, 0 , GlobalContext);
                            }
                        }
                    }
                }
            }
            {
                // Modal entries come after the modeless ones, and each passes its own agl, so eba
                // may place it through ecp when bit 2 is set.
                for (_i = 0; _i <= ( eag.djn.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modalEntry = eag.djn.cen(_i, GlobalContext);
                        if (modalEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                edh(null , modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dbv.abv)).GetUpdateRects(acb, GlobalContext);
                                eci(null , modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                            }
                        }
                    }
                }
            }
            __InternalReturn =  true ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Queues an open request with flags 0 and no output info by way of OpenDialog2 and bjk.
        /// The dialog joins eag's lists only when edp later processes the slot. Returns false when
        /// every slot eau scans is busy.
        /// </summary>
        public virtual  bool OpenDialog( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.VisuGenerated.IVisuStructClientData abs , bool abw , _3S.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            // abs and og are cast to the concrete Dz and Fe types here. An argument of another
            // reference type makes the cast throw InvalidCastException.
            __InternalReturn = OpenDialog2(abv, ((Dz)(abs)), abw, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(og)), null , GlobalContext);
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Passes bjn to dialog abv inside a Dt record whose afl is Cs.bje. Before that, it sets
        /// the dialog interface when GetClientInterface yields something other than E.yd. When abv
        /// equals E.yd, nothing is sent. The return value is false on every path.
        /// </summary>
        public virtual  bool bjm( Dmd bjn , _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            Dt elementInfo = new Dt(GlobalContext);
            _3S.ElreVia.VisuGenerated.IDialogInterface dialogInterface = null;
            elementInfo.afl = __InternalGlobalContext.Visuelembase.Cs.bje;
            if (abv != __InternalGlobalContext.Visuelembase.E.yd)
            {
                {
                    elementInfo.__aff = bjn;
                    dialogInterface = GetClientInterface(abv, dfe , GlobalContext);
                    if (dialogInterface != __InternalGlobalContext.Visuelembase.E.yd)
                    {
                        {
                            abv.SetDialogInterface(dialogInterface, GlobalContext);
                        }
                    }
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(elementInfo)), GlobalContext);
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Claims the first free eam slot with index 0 to Edu.edt - 1 for an open request and
        /// returns that index. It returns -1 when every slot in that range is busy, and bul,
        /// OpenDialog4 and bjk treat a negative result as failure.
        /// </summary>
        public virtual  short eau( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx , Dz abs , bool bou , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe og , Dkd abx , long bov , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            short __InternalReturn =  0 ;
            short slot = 0  ;
            {
                for (slot = 0; slot <= ( __InternalGlobalContext.Visuelembase.Edu.edt - 1); slot+=1) {
                    if (!eam[slot].bin)
                    {
                        {
                            eam[slot].abv = bcx;
                            eam[slot].abs = abs;
                            // Without a position, the slot's rd is zeroed. ebc later reads that
                            // all-zero value as "no stored position", so the dialog is centered by
                            // eba instead of placed by eck.
                            if (og != __InternalGlobalContext.Visuelembase.E.yd)
                            {
                                {
                                    // og is deep-copied, so later changes to the caller's og do
                                    // not move the queued request.
                                    eam[slot].rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(og.__getDeepCopy(GlobalContext)));
                                }
                            }
                            else
                            {
                                {
                                    eam[slot].rd.vn.vf = (short)(0);
                                    eam[slot].rd.vn.vg = (short)(0);
                                    eam[slot].rd.vo.vf = (short)(0);
                                    eam[slot].rd.vo.vg = (short)(0);
                                }
                            }
                            eam[slot].abw = bou;
                            // ear true marks an open request. ebf accepts only these, while ecv
                            // rejects them, so edp takes the open path for this slot.
                            eam[slot].ear =  true ;
                            eam[slot].bin =  true ;
                            eam[slot].abx = abx;
                            // Bit 64 is stripped from open requests, so agl never carries it from
                            // this path. bmv keeps exactly that bit instead.
                            bov = (long)(bov) & ~(long)(64);
                            // Masking with 4294967295 keeps the low 32 bits, so agl and djm stay
                            // within the unsigned 32-bit range used for these flags and counters.
                            eam[slot].agl = (long)(bov) & 4294967295L;
                            // djm records eao at queue time. edp copies it into the list entry and
                            // into eag.djm when it applies the request.
                            eam[slot].djm = (long)(eao) & 4294967295L;
                            __InternalReturn = ((short)(slot));
                            // Ct.aac.ado receives the requesting client before the slot index is
                            // returned. The full slot's scan never reaches this call.
                            __InternalGlobalContext.Visuelembase.Ct.aac.ado(abs, GlobalContext);
                            return __InternalReturn;
                        }
                    }
                }
            }
            __InternalReturn =  -1 ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Returns the size of ead as an INT, converted from DINT by DINT_TO_INT.
        /// </summary>
        public virtual  short acj( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            short __InternalReturn =  0 ;
            __InternalReturn = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ead.cft(GlobalContext));
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Computes where a dialog of size bzg goes inside eec. When Ct.bz.GetBoolValue is true for
        /// Ciw.cnu and Ciw.cof, the result spans bzg from 0. When bjl has bit 2, ecp decides.
        /// Otherwise the dialog is centered in eec and scaled on one axis when only the other side
        /// does not fit. eed, unless it equals E.yd, is set false whenever a side did not fit.
        /// </summary>
        public virtual  _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe eba( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe eec , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg , _3S.ElreVia.ConvertedIECCode.BoolWrapper eed , long bjl , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            // Working on copies keeps the later rescaling of bzg.vf and bzg.vg from changing the
            // caller's size object.
            eec = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(eec.__getDeepCopy(GlobalContext)));
            bzg = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(bzg.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe __InternalReturn = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            float scale =  1.0f ;
            bool widthTooSmall =  false ;
            bool heightTooSmall =  false ;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V availableSize = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            if (__InternalGlobalContext.Visuelembase.Ct.bz.GetBoolValue(__InternalGlobalContext.Visuelembase.Ciw.cnu.GetString(), __InternalGlobalContext.Visuelembase.Ciw.cof, GlobalContext))
            {
                {
                    // Example: bzg (640, 480) gives vn (0, 0) and vo (639, 479), so vo here is the
                    // last covered coordinate.
                    rect.vn.vf = (short)(0);
                    rect.vn.vg = (short)(0);
                    rect.vo.vf = (short)((bzg.vf - 1));
                    rect.vo.vg = (short)((bzg.vg - 1));
                    __InternalReturn = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(rect.__getDeepCopy(GlobalContext)));
                }
            }
            else
            {
                {
                    // Bit 2 of bjl selects ecp. Modeless entries pass 0 and therefore never take
                    // this branch.
                    if (((long)(bjl) & (long)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(2))) != 0)
                    {
                        {
                            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe clientRect = eah;
                            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V dialogSize = bzg;
                            // This branch hands eah, not eec, to ecp. Every eba call in this class
                            // passes eah as eec, so the two are the same object.
                            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe centeredRect = ecp(clientRect, dialogSize, eed, GlobalContext);
                            __InternalReturn = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(centeredRect));
                        }
                    }
                    else
                    {
                        {
                            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe areaRect = eec;
                            // availableSize is whatever Visuelembase.diq returns for eec. The fit
                            // tests below compare its vf and vg with the dialog size.
                            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V areaSize = __InternalGlobalContext.Visuelembase.diq(areaRect, GlobalContext);
                            availableSize = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(areaSize));
                            if (availableSize.vf >= bzg.vf)
                            {
                                {
                                    // Example: availableSize.vf 800, bzg.vf 400 and eec.vn.vf 100
                                    // give vn.vf (400 / 2) + 100 = 300 and vo.vf 300 + 400 - 1 =
                                    // 699. With an odd gap such as 401, integer division drops the
                                    // remainder, giving 200.
                                    rect.vn.vf = (short)((((availableSize.vf - bzg.vf) / 2) + eec.vn.vf));
                                    rect.vo.vf = (short)((rect.vn.vf + bzg.vf - 1));
                                }
                            }
                            else
                            {
                                {
                                    // Too wide: the dialog spans eec horizontally, keep-aspect is
                                    // turned off through eed, and widthTooSmall blocks horizontal
                                    // rescaling below.
                                    rect.vn.vf = (short)(eec.vn.vf);
                                    rect.vo.vf = (short)(eec.vo.vf);
                                    if (eed != __InternalGlobalContext.Visuelembase.E.yd)
                                    {
                                        {
                                            eed.value =  false ;
                                        }
                                    }
                                    widthTooSmall =  true ;
                                }
                            }
                            if (availableSize.vg >= bzg.vg)
                            {
                                {
                                    // Same centering as for the width. For example,
                                    // availableSize.vg 600, bzg.vg 200 and eec.vn.vg 0 give vn.vg
                                    // 200 and vo.vg 399.
                                    rect.vn.vg = (short)((((availableSize.vg - bzg.vg) / 2) + eec.vn.vg));
                                    rect.vo.vg = (short)((rect.vn.vg + bzg.vg - 1));
                                }
                            }
                            else
                            {
                                {
                                    rect.vn.vg = (short)(eec.vn.vg);
                                    rect.vo.vg = (short)(eec.vo.vg);
                                    // Height does not fit but the width did, so the width is
                                    // scaled by availableSize.vg / bzg.vg and recentered. Example:
                                    // availableSize (800, 300), bzg (400, 600) and eec.vn.vf 0
                                    // give scale 0.5, bzg.vf 200, vn.vf 300 and vo.vf 500. This vo
                                    // adds the whole width, without the - 1 used above.
                                    if (!widthTooSmall)
                                    {
                                        {
                                            scale = ((float)((availableSize.vg * 1.0f / bzg.vg)));
                                            bzg.vf = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((bzg.vf * scale))));
                                            rect.vn.vf = (short)((((availableSize.vf - bzg.vf) / 2) + eec.vn.vf));
                                            rect.vo.vf = (short)((rect.vn.vf + bzg.vf));
                                        }
                                    }
                                    if (eed != __InternalGlobalContext.Visuelembase.E.yd)
                                    {
                                        {
                                            eed.value =  false ;
                                        }
                                    }
                                    heightTooSmall =  true ;
                                }
                            }
                            // Width did not fit but the height did, so the height is scaled by
                            // availableSize.vf / bzg.vf and recentered vertically. When both sides
                            // are too small, neither is scaled and the dialog spans eec in both
                            // directions.
                            if (!heightTooSmall & widthTooSmall)
                            {
                                {
                                    scale = ((float)((availableSize.vf * 1.0f / bzg.vf)));
                                    bzg.vg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((bzg.vg * scale))));
                                    rect.vn.vg = (short)((((availableSize.vg - bzg.vg) / 2) + eec.vn.vg));
                                    rect.vo.vg = (short)((rect.vn.vg + bzg.vg));
                                }
                            }
                            // A deep copy is returned, so callers can keep the result without it
                            // sharing state with the local rect.
                            __InternalReturn = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(rect.__getDeepCopy(GlobalContext)));
                        }
                    }
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Queues a close request for abv and client abs in the first free eam slot with index 0 to
        /// Edu.edt - 1. Only bit 64 of bjl is kept. Returns false when no slot in that range is
        /// free. rd, abw, abx, bum and bow keep whatever that slot held before, and edp overwrites
        /// bum and bow from the list entry when the close is applied.
        /// </summary>
        public virtual  bool bmv( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , Dz abs , long bjl , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            short slot = 0  ;
            {
                for (slot = 0; slot <= ( __InternalGlobalContext.Visuelembase.Edu.edt - 1); slot+=1) {
                    if (!eam[slot].bin)
                    {
                        {
                            eam[slot].abv = abv;
                            eam[slot].abs = abs;
                            // ear false makes ebf reject this slot and ecv consider it, so edp
                            // treats it as a close and matches it against listed dialogs.
                            eam[slot].ear =  false ;
                            eam[slot].bin =  true ;
                            // Keeping only bit 64 means edp either frees the slot after one match
                            // (bit clear) or keeps it and applies it once per client whose eag.djm
                            // is below the slot's djm (bit set).
                            bjl = (long)(bjl) & (long)(64);
                            eam[slot].agl = (long)(bjl) & 4294967295L;
                            eam[slot].djm = (long)(eao) & 4294967295L;
                            __InternalReturn =  true ;
                            __InternalGlobalContext.Visuelembase.Ct.aac.ado(abs, GlobalContext);
                            return __InternalReturn;
                        }
                    }
                }
            }
            __InternalReturn =  false ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// True when og equals E.yd or all four of its coordinates are 0. Callers then center the
        /// dialog with eba instead of placing it at og's origin with eck. eau writes exactly this
        /// all-zero value when no position was given.
        /// </summary>
        public virtual  bool ebc( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe og , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            __InternalReturn =  false ;
            if (og == __InternalGlobalContext.Visuelembase.E.yd)
            {
                {
                    __InternalReturn =  true ;
                    return __InternalReturn;
                }
            }
            else
            {
                {
                    if (og.vn.vf == 0 & og.vn.vg == 0 & og.vo.vf == 0 & og.vo.vg == 0)
                    {
                        {
                            __InternalReturn =  true ;
                        }
                    }
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Decides whether edp should apply slot eee to client qo as an open request. Close
        /// requests (ear false) give false. Open requests give true when agl has bit 64, or when
        /// they belong to qo and are modal, or when they belong to qo and are modeless and the
        /// dialog is not in qo's modeless list yet. Requests of another client give false and keep
        /// their slot for that client.
        /// </summary>
        public virtual  bool ebf( Dz qo , Eaq eee , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            int index =  0 ;
            Ceq modelessEntry = ((Ceq)(null));
            if (!eee.ear)
            {
                {
                    return __InternalReturn;
                }
            }
            else
            {
                {
                    __InternalReturn =  true ;
                    if (((long)(eee.agl) & (long)(64)) != 0)
                    {
                        {
                            return __InternalReturn;
                        }
                    }
                    else
                    {
                        if (eee.abs == qo)
                        {
                            {
                                if (eee.abw)
                                {
                                    {
                                        return __InternalReturn;
                                    }
                                }
                                else
                                {
                                    {
                                        {
                                            // Only the modeless list is searched, so a modeless
                                            // request for a dialog already listed is dropped. A
                                            // modal request never reaches this search.
                                            for (index = 0; index <= ( eag.djo.cft(GlobalContext) - 1); index+=1) {
                                                {
                                                    modelessEntry = eag.djo.cen(index, GlobalContext);
                                                    if (modelessEntry.dbv.abv == eee.abv)
                                                    {
                                                        {
                                                            __InternalReturn =  false ;
                                                            // The slot is freed here because edp, seeing false,
                                                            // goes on to the close path, where ecv rejects open
                                                            // requests, so nothing there would clear it.
                                                            eee.bin =  false ;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        return __InternalReturn;
                                    }
                                }
                            }
                        }
                        else
                        {
                            {
                                // A different client leaves bin set, so the slot waits until
                                // SetClientData runs edp for the client it names.
                                __InternalReturn =  false ;
                                return __InternalReturn;
                            }
                        }
                    }
                }
            }
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Pages through all of ead in batches of up to 20 through buj and passes each batch with
        /// its count to bui.fk. Example: 45 dialogs give batches of 20, 20 and 5, then buj returns
        /// 0 at offset 45 and the loop ends. The same array is reused, so entries past count in a
        /// short batch still hold the previous batch's dialogs.
        /// </summary>
        public virtual  void buh( Btt bui , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            short count =  0 ;
            short offset =  0 ;
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC[] dialogs;
            short capacity =  0 ;
            {
                var arraySize = new int[]{ 20 };
                dialogs = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_21( arraySize, GlobalContext) ;
            }
            // capacity matches the 20-element array, so buj never writes past its end.
            capacity = (short)(20);
            {
                do {
                    count = buj(dialogs, capacity, offset, GlobalContext);
                    if (count > 0)
                    {
                        {
                            bui.fk(dialogs, count, GlobalContext);
                            // offset advances by the number actually copied, so the next batch
                            // continues at the first dialog not yet passed on.
                            offset = (short)((offset + count));
                        }
                    }
                }while ( ( count > 0 ) );
            }
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// For each listed dialog that is the one stored in dfe.agk.afe.afr, calls Visuelembase.epa
        /// with that dialog and dfe between edh and eci, using dfe.cb as their target. Every other
        /// entry is skipped. The return value is true.
        /// </summary>
        public virtual  bool acc( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            int _i =  0 ;
            _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation = ((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(null));
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            {
                for (_i = 0; _i <= ( eag.djo.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modelessEntry = eag.djo.cen(_i, GlobalContext);
                        if (modelessEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                visualisation = modelessEntry.dbv.abv;
                                // afr must differ from E.yd and equal the entry's dialog, so an
                                // unset afr never selects an entry.
                                if (dfe.agk.afe.afr != __InternalGlobalContext.Visuelembase.E.yd & dfe.agk.afe.afr == visualisation)
                                {
                                    {
                                        edh(dfe.cb, modelessEntry.dbv.abv, modelessEntry.dbv.rd, 0 , GlobalContext);
                                        __InternalGlobalContext.Visuelembase.epa(modelessEntry.dbv.abv, dfe , GlobalContext);
                                        eci(dfe.cb, modelessEntry.dbv.abv, modelessEntry.dbv.rd, 0 , GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            {
                for (_i = 0; _i <= ( eag.djn.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modalEntry = eag.djn.cen(_i, GlobalContext);
                        // The modal loop has no separate E.yd test of the entry's dialog. The afr
                        // test below covers it, since afr must differ from E.yd and also equal
                        // this dialog.
                        visualisation = modalEntry.dbv.abv;
                        if (dfe.agk.afe.afr != __InternalGlobalContext.Visuelembase.E.yd & dfe.agk.afe.afr == visualisation)
                        {
                            {
                                edh(dfe.cb, modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                                __InternalGlobalContext.Visuelembase.epa(eag.djn.cen(_i, GlobalContext).dbv.abv, dfe , GlobalContext);
                                eci(dfe.cb, modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                            }
                        }
                    }
                }
            }
            __InternalReturn =  true ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Resolves a name through ecz and then asks ech, with enl false, for an instance of that
        /// dialog that is not open for the current client. Returns null when ecz finds no index or
        /// ech finds no such instance, in which case ech also logs that the maximum number of
        /// instances is open.
        /// </summary>
        public virtual  _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC cee( _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aby , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            aby = ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(aby.__getDeepCopy()));
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            short dialogIndex =  0 ;
            dialogIndex = ecz(aby, GlobalContext);
            // ecz returns -1 for an unknown name, and the upper bound check keeps ech from
            // starting past the end of ead.
            if (dialogIndex >= 0 & dialogIndex < ead.cft(GlobalContext))
            {
                {
                    __InternalReturn = ech(dialogIndex, false , GlobalContext);
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool arn( bool baj , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Calls Update on every modeless dialog and then every modal one, skipping entries whose
        /// dialog equals E.yd. No edh/eci wrapping is done here. The return value is always true.
        /// </summary>
        public virtual  bool Update( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            int _i =  0 ;
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            {
                for (_i = 0; _i <= ( eag.djo.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modelessEntry = eag.djo.cen(_i, GlobalContext);
                        if (modelessEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dbv.abv)).Update(GlobalContext);
                            }
                        }
                    }
                }
            }
            {
                for (_i = 0; _i <= ( eag.djn.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modalEntry = eag.djn.cen(_i, GlobalContext);
                        if (modalEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dbv.abv)).Update(GlobalContext);
                            }
                        }
                    }
                }
            }
            __InternalReturn =  true ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Switches the manager to client qo and brings it up to date. dfe and eag come first,
        /// because edp, ecm and the loops below read them. eah and eai come next, since edp uses
        /// them for placement and as its gate. Then edp applies queued requests, ecm(true) pushes
        /// dialog interfaces, and every listed dialog receives the new client data. Returns true.
        /// </summary>
        public virtual  bool SetClientData( Dz qo , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            int _i =  0 ;
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            {
                dfe = qo;
                eag = dfe.agg.djh;
                // A zero or negative difference in bec, for example vn.vf 0 and vo.vf 0, makes the
                // code fall back to qo.ago for eah.
                if ((qo.bec.vo.vf - qo.bec.vn.vf) > 0)
                {
                    {
                        eah = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(qo.bec.__getDeepCopy(GlobalContext)));
                    }
                }
                else
                {
                    {
                        eah = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(qo.ago.__getDeepCopy(GlobalContext)));
                    }
                }
                eai = qo.agg.ahp;
                // edp runs before the loops below, so dialogs it just opened also get
                // SetClientData, while dialogs it closed are already out of the lists.
                edp(GlobalContext);
                // true selects SetDialogInterface in ecm, sending each dialog's interface data
                // before the dialogs handle this client.
                ecm( true , GlobalContext);
                {
                    for (_i = 0; _i <= ( eag.djo.cft(GlobalContext) - 1); _i+=1) {
                        {
                            modelessEntry = eag.djo.cen(_i, GlobalContext);
                            if (modelessEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                            {
                                {
                                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dbv.abv)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                }
                            }
                        }
                    }
                }
                {
                    for (_i = 0; _i <= ( eag.djn.cft(GlobalContext) - 1); _i+=1) {
                        {
                            modalEntry = eag.djn.cen(_i, GlobalContext);
                            if (modalEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                            {
                                {
                                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dbv.abv)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                }
                            }
                        }
                    }
                }
                __InternalReturn =  true ;
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool ebo( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.VisuGenerated.IDialogInterface epe , Dkd abx , short aeb , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// True when abv is listed for the current client dfe or still waits in an open slot for
        /// it. The modal flag that cef reports is discarded.
        /// </summary>
        public virtual  bool ebp( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            _3S.ElreVia.ConvertedIECCode.BoolWrapper isModal = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
            bool isOpen = cef(dfe, abv, isModal, GlobalContext);
            __InternalReturn = isOpen;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool ebq( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Copies dialogs from ead, starting at index 0, into aca until ey entries are filled or
        /// ead runs out, and returns the number copied. An aca equal to E.yd or an ey of 0 gives 0.
        /// Entries that ebr cannot return as dialogs are stored as null.
        /// </summary>
        public virtual  short abz( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC[] aca , short ey , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            short __InternalReturn =  0 ;
            int index =  0 ;
            if (aca == __InternalGlobalContext.Visuelembase.E.yd || ey == 0)
            {
                {
                    __InternalReturn =  0 ;
                    return __InternalReturn;
                }
            }
            else
            {
                {
                    {
                        for (index = 0; index <= ( ead.cft(GlobalContext) - 1); index+=1) {
                            {
                                // Testing before writing keeps the index below ey. For example, ey
                                // 3 with 10 dialogs fills aca[0] to aca[2] and returns 3.
                                if (__InternalReturn >= ey)
                                {
                                    {
                                        break;
                                    }
                                }
                                aca[__InternalReturn] = ebr(index, GlobalContext);
                                __InternalReturn++;
                            }
                        }
                    }
                    return __InternalReturn;
                }
            }
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Resolves index ls in ead. The `as` conversion yields null when the entry does not
        /// implement IVisualisationDialogIEC, and null is also returned when GetVisualization's
        /// result equals E.yd.
        /// </summary>
        public virtual  _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC ebr( int ls , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation = ((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(null));
            visualisation = ead.GetVisualization(ls, GlobalContext);
            if (visualisation != __InternalGlobalContext.Visuelembase.E.yd)
            {
                {
                    __InternalReturn = visualisation as _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC;
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  _3S.ElreVia.VisuGenerated.IDialogInterface GetClientInterface( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.VisuGenerated.IVisuStructClientData abs , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.VisuGenerated.IDialogInterface __InternalReturn = ((_3S.ElreVia.VisuGenerated.IDialogInterface)(null));
            if (abv.GetDialogInterfaceSize(GlobalContext) == 0 | (Dz)(abs) == __InternalGlobalContext.Visuelembase.E.yd)
            {
                {
                    __InternalReturn = ((_3S.ElreVia.VisuGenerated.IDialogInterface)(null));
                    return __InternalReturn;
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  void ebw( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool bmu( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            Dz client = ((Dz)(null));
            long minTimestamp =  0 ;
            ((_3S.ElreVia.VisuGenerated.IClientManager)(__InternalGlobalContext.Visuelembase.Ct.aae)).BeginIteration(GlobalContext);
            client = ((Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)(__InternalGlobalContext.Visuelembase.Ct.aae)).GetNextClient(GlobalContext)));
            while (client != __InternalGlobalContext.Visuelembase.E.yd)
            {
                {
                    if (minTimestamp == 0)
                    {
                        {
                            minTimestamp = (long)(client.agg.djh.djm) & 4294967295L;
                        }
                    }
                    else
                    {
                        {
                            minTimestamp = (long)(System.Math.Min((long)(minTimestamp), (long)(client.agg.djh.djm))) & 4294967295L;
                        }
                    }
                    client = ((Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)(__InternalGlobalContext.Visuelembase.Ct.aae)).GetNextClient(GlobalContext)));
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Paints modeless dialogs first and modal ones after them, each between edh and eci on
        /// dfe.cb, so modal ones are painted later. When nb has bit 65536, a dialog is painted only
        /// if ahg.rb accepts the area from its rd.vn to rd.vn plus its size; without that bit every
        /// listed dialog is painted. Modal entries with agl bit 4 also get a one-time afc.ekg call
        /// and an afc.emf call on every paint. Returns true.
        /// </summary>
        public virtual  bool Paint( long nb , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            int _i =  0 ;
            Bf clipTarget = ((Bf)(null));
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            Dt elementInfo = new Dt(GlobalContext);
            _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elements;
            short elementCount =  0 ;
            Cxk savedClip = new Cxk(GlobalContext);
            Cxk emptyClip = new Cxk(GlobalContext);
            Em paintArea = new Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V lowerRight = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            bool doPaint =  false ;
            // doPaint starts true, so without bit 65536 it never changes and every entry is
            // painted.
            doPaint =  true ;
            clipTarget = ((Bf)(dfe.cb));
            {
                for (_i = 0; _i <= ( eag.djo.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modelessEntry = eag.djo.cen(_i, GlobalContext);
                        if (modelessEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                edh(clipTarget, modelessEntry.dbv.abv, modelessEntry.dbv.rd, 0 , GlobalContext);
                                if (((long)(nb) & (long)(65536)) == 65536)
                                {
                                    {
                                        doPaint =  false ;
                                        // Example: rd.vn (100, 50) and a size of (200, 120) give
                                        // lowerRight (300, 170). Cq then builds paintArea from
                                        // rd.vn and that corner.
                                        lowerRight = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(modelessEntry.dbv.abv)).GetSize(GlobalContext)));
                                        lowerRight.vf = ((short)((modelessEntry.dbv.rd.vn.vf + lowerRight.vf)));
                                        lowerRight.vg = ((short)((modelessEntry.dbv.rd.vn.vg + lowerRight.vg)));
                                        __InternalGlobalContext.Visuelembase.Cq(modelessEntry.dbv.rd.vn, lowerRight, paintArea, GlobalContext);
                                        // Only this rb test can turn painting back on after
                                        // doPaint was cleared for the current entry.
                                        if (dfe.agg.ahg.rb(paintArea, dfe, GlobalContext))
                                        {
                                            {
                                                doPaint =  true ;
                                            }
                                        }
                                    }
                                }
                                if (doPaint)
                                {
                                    {
                                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dbv.abv)).Paint(nb, GlobalContext);
                                    }
                                }
                                // eci runs whether or not the dialog was painted, so every edh
                                // here is paired with an eci.
                                eci(clipTarget, modelessEntry.dbv.abv, modelessEntry.dbv.rd, 0 , GlobalContext);
                            }
                        }
                    }
                }
            }
            {
                for (_i = 0; _i <= ( eag.djn.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modalEntry = eag.djn.cen(_i, GlobalContext);
                        if (modalEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                edh(clipTarget, modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                                if (((long)(nb) & (long)(65536)) == 65536)
                                {
                                    {
                                        doPaint =  false ;
                                        lowerRight = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dbv.abv)).GetSize(GlobalContext)));
                                        lowerRight.vf = ((short)((modalEntry.dbv.rd.vn.vf + lowerRight.vf)));
                                        lowerRight.vg = ((short)((modalEntry.dbv.rd.vn.vg + lowerRight.vg)));
                                        __InternalGlobalContext.Visuelembase.Cq(modalEntry.dbv.rd.vn, lowerRight, paintArea, GlobalContext);
                                        if (dfe.agg.ahg.rb(paintArea, dfe, GlobalContext))
                                        {
                                            {
                                                doPaint =  true ;
                                            }
                                        }
                                    }
                                }
                                if (doPaint)
                                {
                                    {
                                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dbv.abv)).Paint(nb, GlobalContext);
                                    }
                                }
                                eci(clipTarget, modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                                if (((long)(modalEntry.dbv.agl) & (long)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4))) != 0)
                                {
                                    {
                                        // djq latches on the first paint, so the ekg step runs
                                        // once per list entry and not on every paint.
                                        if (!modalEntry.dbv.djq)
                                        {
                                            {
                                                modalEntry.dbv.djq =  true ;
                                                elementInfo.afl = __InternalGlobalContext.Visuelembase.Cs.bjc;
                                                // The element info record is tagged Cs.bjc, and the
                                                // ekg step runs only when ElementInfo answers with
                                                // Cs.zf. The call also fills elementInfo.aff, which
                                                // indexes the element array below.
                                                if (((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dbv.abv)).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(elementInfo)), GlobalContext) == __InternalGlobalContext.Visuelembase.Cs.zf)
                                                {
                                                    {
                                                        _3S.ElreVia.ConvertedIECCode.ShortWrapper countWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)(0));
                                                        _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elementArray = ((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dbv.abv)).GetElementArray(countWrapper, GlobalContext);
                                                        elementCount = countWrapper.value;
                                                        elements = elementArray;
                                                        // The clip from ahg.rw is saved. When czc is true
                                                        // for it, ahg gets an empty Cxk for the ekg call and
                                                        // the saved clip back afterwards.
                                                        savedClip = ((Cxk)(dfe.agg.ahg.rw(GlobalContext)));
                                                        if (savedClip.czc(GlobalContext))
                                                        {
                                                            {
                                                                dfe.agg.ahg.ss(emptyClip, GlobalContext);
                                                            }
                                                        }
                                                        // A second edh/eci pair wraps ekg, because the pair
                                                        // above already ran its eci before this block.
                                                        edh(clipTarget, modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                                                        // elements is indexed by the aff value that
                                                        // ElementInfo wrote into elementInfo.
                                                        dfe.agk.afc.ekg(elements[elementInfo.aff], dfe, modalEntry.dbv.abv , GlobalContext);
                                                        eci(clipTarget, modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl , GlobalContext);
                                                        if (savedClip.czc(GlobalContext))
                                                        {
                                                            {
                                                                dfe.agg.ahg.ss(savedClip, GlobalContext);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // emf runs on every paint of an entry with bit 4, unlike ekg,
                                // which is latched by djq.
                                if (((long)(modalEntry.dbv.agl) & (long)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4))) != 0)
                                {
                                    {
                                        dfe.agk.afc.emf(GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            __InternalReturn =  true ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// When qo is the current client, queues a close request for every listed dialog through
        /// CloseDialog. The lists stay unchanged until edp runs, so both loops walk stable lists. A
        /// different client is ignored. If eam runs out of free slots, CloseDialog returns false
        /// and the remaining dialogs get no request. The return value is false on every path.
        /// </summary>
        public virtual  bool bct( Dz qo , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            int index =  0 ;
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            if (qo != dfe)
            {
                {
                    return __InternalReturn;
                }
            }
            {
                for (index = 0; index <= ( eag.djo.cft(GlobalContext) - 1); index+=1) {
                    {
                        modelessEntry = eag.djo.cen(index, GlobalContext);
                        if (modelessEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                CloseDialog(modelessEntry.dbv.abv, qo , GlobalContext);
                            }
                        }
                    }
                }
            }
            {
                for (index = 0; index <= ( eag.djn.cft(GlobalContext) - 1); index+=1) {
                    {
                        modalEntry = eag.djn.cen(index, GlobalContext);
                        if (modalEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                CloseDialog(modalEntry.dbv.abv, qo , GlobalContext);
                            }
                        }
                    }
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Starting at ead index ebk, returns a dialog whose open state for the current client, as
        /// ebp reports it, equals enl. Later indices qualify only if their GetName(true) matches
        /// the first one's. When enl is false and nothing is returned, it logs that the maximum
        /// number of instances is open. The result is null when no instance qualifies.
        /// </summary>
        public virtual  _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC ech( short ebk , bool enl , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString currentName = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString firstName = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bool found =  false ;
            dialog = ebr(ebk, GlobalContext);
            // found is true when the dialog's open state equals enl. For example, with enl false
            // an instance that is not open is accepted at once.
            found = enl == ebp(dialog, GlobalContext);
            if (found)
            {
                {
                    __InternalReturn = dialog;
                    return __InternalReturn;
                }
            }
            currentName.__MOVE(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(true, GlobalContext));
            firstName.__MOVE(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(true, GlobalContext));
            // The loop ends at the first later index whose open state matches enl. It returns that
            // dialog only if its name matches, otherwise it falls through to return null. Example:
            // indices 3, 4 and 5 share a name, 3 and 4 are open and 5 is not, so a search with enl
            // false from 3 returns index 5.
            while (ebk < ( ead.cft(GlobalContext) - 1 ) & !found)
            {
                {
                    ebk++;
                    dialog = ebr(ebk, GlobalContext);
                    currentName.__MOVE(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(true, GlobalContext));
                    found = enl == ebp(dialog, GlobalContext);
                    // dwk returning 0 is taken as "same name as at the start index". Combined with
                    // found, it selects the instance to return.
                    if (__InternalGlobalContext.Visuelembase.dwk(currentName, firstName, GlobalContext) == 0 & found)
                    {
                        {
                            __InternalReturn = dialog;
                            return __InternalReturn;
                        }
                    }
                }
            }
            // The log text is built from firstName, the GetName(true) of the start index. It is
            // written only when a not-open instance was wanted.
            if (!enl)
            {
                {
                    __InternalGlobalContext.Visuelembase.Gb(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("Visu_FbDialogManager: Maximum number of instances of '", firstName), "' are already open."), __InternalGlobalContext.Cmplog.Cqx.cra , GlobalContext);
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Computes the same placement as edh for dialog abv: eba centered in eah when og is empty
        /// by ebc, possibly switching keep-aspect off, or eck at og's origin. It passes that
        /// placement to ahg.sn, where edh uses ahg.rk. Callers pair the two with identical
        /// arguments around each per-dialog call, so a placement change has to be made in both.
        /// </summary>
        public virtual  bool eci( Bf qp , _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe og , long agl , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe targetRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V dialogSize = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            bool keepAspect =  false ;
            // keepAspect starts true. Only eba can clear it, through the wrapper when a side does
            // not fit, and the eck path always leaves it true.
            keepAspect =  true ;
            dialogSize = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetSize(GlobalContext)));
            if (ebc(og, GlobalContext))
            {
                {
                    _3S.ElreVia.ConvertedIECCode.BoolWrapper keepAspectWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper();
                    keepAspectWrapper.value = keepAspect;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe centeredRect = eba(eah, dialogSize, keepAspectWrapper, agl, GlobalContext);
                    keepAspect = keepAspectWrapper.value;
                    targetRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(centeredRect));
                }
            }
            else
            {
                {
                    eck(targetRect, og, dialogSize, GlobalContext);
                }
            }
            dfe.agg.ahg.sn(dialogSize, targetRect,  true , keepAspect,  false ,  0 , qp, GlobalContext);
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Queues an open request through eau and, when a slot was found, stores bum in it and sets
        /// bow to null. edp copies both into the list entry, and at close it calls bum.buf unless
        /// bum equals E.yd.
        /// </summary>
        public virtual  bool bul( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx , Dz abs , bool bou , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe og , Dkd abx , long bov , Bue bum , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            short slot =  0 ;
            slot = eau(bcx, abs, bou, og, abx, bov, GlobalContext);
            if (0 <= slot)
            {
                {
                    __InternalReturn =  true ;
                    eam[slot].bum = bum;
                    eam[slot].bow = null;
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Copies dialogs from ead starting at index awj into aca from position 0, stopping after
        /// ey entries or at the end of ead, and returns the number copied. Example: 45 dialogs, awj
        /// 40 and ey 20 copy indices 40 to 44 and return 5. An awj at or beyond the end gives 0,
        /// which ends buh's loop.
        /// </summary>
        public virtual  short buj( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC[] aca , short ey , short awj , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            short __InternalReturn =  0 ;
            int _i =  0 ;
            if (aca == __InternalGlobalContext.Visuelembase.E.yd || ey == 0)
            {
                {
                    __InternalReturn =  0 ;
                    return __InternalReturn;
                }
            }
            else
            {
                {
                    {
                        for (_i = awj; _i <= ( ead.cft(GlobalContext) - 1); _i+=1) {
                            {
                                // Testing _i - awj against ey keeps writes inside the first ey
                                // positions of aca.
                                if ((_i - awj) < ey)
                                {
                                    {
                                        aca[_i - awj] = ebr(_i, GlobalContext);
                                        __InternalReturn++;
                                    }
                                }
                                else
                                {
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    return __InternalReturn;
                }
            }
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool Initialize( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            eal = ((int)(0));
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool ecj( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Places a dialog at om's vn corner with its own size and ignores om.vo. For example,
        /// om.vn (50, 30) with bzg (200, 100) gives epg vn (50, 30) and vo (250, 130). The result
        /// is written into epg, and the return value is always false.
        /// </summary>
        public virtual  bool eck( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe epg , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe om , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bzg = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(bzg.__getDeepCopy(GlobalContext)));
            bool __InternalReturn =  false ;
            epg.vn.vf = ((short)(om.vn.vf));
            epg.vn.vg = ((short)(om.vn.vg));
            epg.vo.vf = (short)((om.vn.vf + bzg.vf));
            epg.vo.vg = (short)((om.vn.vg + bzg.vg));
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Queues an open request through eau. On success it keeps bow in the slot and sets bum to
        /// null, the reverse of bul. Interface arguments are cast to Dz, Fe and Dkd, which throws
        /// InvalidCastException for other reference types.
        /// </summary>
        public virtual  bool OpenDialog4( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx , _3S.ElreVia.VisuGenerated.IVisuStructClientData abs , bool bou , _3S.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og , _3S.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList abx , long bov , _3S.ElreVia.VisuGenerated.IVisualElementIEC bow , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            short slot =  0 ;
            slot = eau(bcx, ((Dz)(abs)), bou, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(og)), ((Dkd)(abx)), bov, GlobalContext);
            if (0 <= slot)
            {
                {
                    __InternalReturn =  true ;
                    eam[slot].bow = bow;
                    eam[slot].bum =  null ;
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Forwards to bjk with flags 0, so neither bit 2 placement through ecp nor any other flag
        /// applies to dialogs opened this way.
        /// </summary>
        public virtual  bool OpenDialog2( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.VisuGenerated.IVisuStructClientData abs , bool abw , _3S.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og , _3S.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList abx , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            __InternalReturn = bjk(abv, ((Dz)(abs)), abw, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(og)), ((Dkd)(abx)),  0 , GlobalContext);
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Like cee, but asks ech for an instance that is already open for the current client (enl
        /// true). No log entry is written when none is found.
        /// </summary>
        public virtual  _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC ced( _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aby , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            aby = ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(aby.__getDeepCopy()));
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            short dialogIndex =  0 ;
            dialogIndex = ecz(aby, GlobalContext);
            if (dialogIndex >= 0 & dialogIndex < ead.cft(GlobalContext))
            {
                {
                    __InternalReturn = ech(dialogIndex,  true , GlobalContext);
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Runs ecm with false, so every listed dialog that has a client interface gets
        /// GetDialogInterface instead of SetDialogInterface.
        /// </summary>
        public virtual  void bea( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            ecm( false , GlobalContext);
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Reports whether dialog abv is open or pending open for client qo, checking the modeless
        /// list, then the modal list, then waiting open slots in eam. bou is set true for a modal
        /// list hit and to the requested modal flag for a pending slot. It is left untouched for a
        /// modeless hit. A qo equal to E.yd gives false.
        /// </summary>
        public virtual  bool cef( Dz qo , _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.ConvertedIECCode.BoolWrapper bou , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            Dji dialogLists = ((Dji)(null));
            int index =  0 ;
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            if (qo == __InternalGlobalContext.Visuelembase.E.yd)
            {
                {
                    __InternalReturn =  false ;
                    return __InternalReturn;
                }
            }
            // The lists come from qo itself and not from eag, so this also works for a client
            // other than the current one.
            dialogLists = qo.agg.djh;
            __InternalReturn =  false ;
            {
                for (index = 0; index <= ( dialogLists.djo.cft(GlobalContext) - 1); index+=1) {
                    {
                        modelessEntry = dialogLists.djo.cen(index, GlobalContext);
                        if (modelessEntry != __InternalGlobalContext.Visuelembase.E.yd && modelessEntry.dbv.abv == abv)
                        {
                            {
                                __InternalReturn =  true ;
                                return __InternalReturn;
                            }
                        }
                    }
                }
            }
            {
                for (index = 0; index <= ( dialogLists.djn.cft(GlobalContext) - 1); index+=1) {
                    {
                        modalEntry = dialogLists.djn.cen(index, GlobalContext);
                        if (modalEntry != __InternalGlobalContext.Visuelembase.E.yd && modalEntry.dbv.abv == abv)
                        {
                            {
                                __InternalReturn =  true ;
                                bou.value =  true ;
                                return __InternalReturn;
                            }
                        }
                    }
                }
            }
            {
                for (index = 0; index <= ( __InternalGlobalContext.Visuelembase.Edu.edt - 1); index+=1) {
                    {
                        if (eam[index].bin)
                        {
                            {
                                // Pending open requests count as open, so ech will not pick an
                                // instance that is already queued for this client.
                                if (eam[index].ear & eam[index].abs == qo & eam[index].abv == abv)
                                {
                                    {
                                        __InternalReturn =  true ;
                                        bou.value = eam[index].abw;
                                        return __InternalReturn;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Adds abv to ead through cfh and translates the result. Dwz.dxa maps to Edu.eea, and any
        /// other result to Edu.edy.
        /// </summary>
        public virtual  short RegisterDialog( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            short __InternalReturn =  0 ;
            // A dialog whose GetName(false) is FileOpenSave sets Dny.dqa before registration,
            // whatever cfh returns.
            if (((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetName( false , GlobalContext).Equals("FileOpenSave"))
            {
                {
                    __InternalGlobalContext.Visuelembase.Dny.dqa =  true ;
                }
            }
            if (ead.cfh(abv, GlobalContext) == __InternalGlobalContext.Cmperrors2interfaces.Dwz.dxa)
            {
                {
                    __InternalReturn = ((short)(__InternalGlobalContext.Visuelembase.Edu.eea));
                    return __InternalReturn;
                }
            }
            __InternalReturn = ((short)(__InternalGlobalContext.Visuelembase.Edu.edy));
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// For every listed dialog, modeless first, sets the current client data and then, when
        /// GetClientInterface yields something other than E.yd, calls SetDialogInterface (bin true)
        /// or GetDialogInterface (bin false). SetClientData uses true and bea uses false. Returns
        /// true.
        /// </summary>
        public virtual  bool ecm( bool bin , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            _3S.ElreVia.VisuGenerated.IDialogInterface dialogInterface = ((_3S.ElreVia.VisuGenerated.IDialogInterface)(null));
            int _i =  0 ;
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            {
                for (_i = 0; _i <= ( eag.djo.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modelessEntry = eag.djo.cen(_i, GlobalContext);
                        if (modelessEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                dialog = modelessEntry.dbv.abv;
                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                dialogInterface = GetClientInterface(dialog, dfe , GlobalContext);
                                if (dialogInterface != __InternalGlobalContext.Visuelembase.E.yd)
                                {
                                    {
                                        if (bin)
                                        {
                                            {
                                                dialog.SetDialogInterface(dialogInterface, GlobalContext);
                                            }
                                        }
                                        else
                                        {
                                            {
                                                dialog.GetDialogInterface(dialogInterface, GlobalContext);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            {
                for (_i = 0; _i <= ( eag.djn.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modalEntry = eag.djn.cen(_i, GlobalContext);
                        if (modalEntry.dbv.abv != __InternalGlobalContext.Visuelembase.E.yd)
                        {
                            {
                                dialog = modalEntry.dbv.abv;
                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                dialogInterface = GetClientInterface(dialog, dfe , GlobalContext);
                                if (dialogInterface != __InternalGlobalContext.Visuelembase.E.yd)
                                {
                                    {
                                        if (bin)
                                        {
                                            {
                                                dialog.SetDialogInterface(dialogInterface, GlobalContext);
                                            }
                                        }
                                        else
                                        {
                                            {
                                                dialog.GetDialogInterface(dialogInterface, GlobalContext);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            __InternalReturn =  true ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Centers a dialog of size bzg on the middle of the visible rectangle that dfe.agk.afc.eme
        /// returns, keeping it inside eec. The result is shifted to start at 0 or to end at eec.vo
        /// when it sticks out. A side that does not fit spans eec and clears eed, and the other
        /// side is then rescaled by the same ratio as in eba.
        /// </summary>
        public virtual  _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe ecp( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe eec , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg , _3S.ElreVia.ConvertedIECCode.BoolWrapper eed , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe __InternalReturn = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe visibleRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            float scale =  1.0f ;
            bool widthTooSmall =  false ;
            bool heightTooSmall =  false ;
            visibleRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(dfe.agk.afc.eme(GlobalContext)));
            // The test is strict. A dialog exactly as wide as eec's vo.vf minus vn.vf counts as
            // too wide here, while eba accepts an equal fit.
            if (eec.vo.vf - eec.vn.vf > bzg.vf)
            {
                {
                    // Example: visible vn.vf 0 and vo.vf 1000 with bzg.vf 300 give vn.vf 1000 -
                    // 500 - 150 = 350 and vo.vf 650.
                    rect.vn.vf = (short)((visibleRect.vo.vf - ((visibleRect.vo.vf - visibleRect.vn.vf) / 2) - (bzg.vf / 2)));
                    rect.vo.vf = (short)((rect.vn.vf + bzg.vf));
                    // Example: visible 0 to 200 with bzg.vf 500 give vn.vf -150 and vo.vf 350. The
                    // shift keeps the width, giving vn.vf 0 and vo.vf 500.
                    if (rect.vn.vf < 0)
                    {
                        {
                            rect.vo.vf = (short)((rect.vo.vf - rect.vn.vf));
                            rect.vn.vf = (short)(0);
                        }
                    }
                    // Example: visible 800 to 1000 in eec 0 to 1000 with bzg.vf 300 give vn.vf 750
                    // and vo.vf 1050. The shift moves both back by 50, to 700 and 1000.
                    if (rect.vo.vf > eec.vo.vf)
                    {
                        {
                            rect.vn.vf = (short)((rect.vn.vf - (rect.vo.vf - eec.vo.vf)));
                            rect.vo.vf = (short)(eec.vo.vf);
                        }
                    }
                }
            }
            else
            {
                {
                    rect.vn.vf = (short)(eec.vn.vf);
                    rect.vo.vf = (short)(eec.vo.vf);
                    if (eed != __InternalGlobalContext.Visuelembase.E.yd)
                    {
                        {
                            eed.value =  false ;
                        }
                    }
                    widthTooSmall =  true ;
                }
            }
            if (eec.vo.vg - eec.vn.vg > bzg.vg)
            {
                {
                    rect.vn.vg = (short)((visibleRect.vo.vg - ((visibleRect.vo.vg - visibleRect.vn.vg) / 2) - (bzg.vg / 2)));
                    rect.vo.vg = (short)((rect.vn.vg + bzg.vg));
                    if (rect.vn.vg < 0)
                    {
                        {
                            rect.vo.vg = (short)((rect.vo.vg - rect.vn.vg));
                            rect.vn.vg = (short)(0);
                        }
                    }
                    if (rect.vo.vg > eec.vo.vg)
                    {
                        {
                            rect.vn.vg = (short)((rect.vn.vg - (rect.vo.vg - eec.vo.vg)));
                            rect.vo.vg = (short)(eec.vo.vg);
                        }
                    }
                }
            }
            else
            {
                {
                    rect.vn.vg = (short)(eec.vn.vg);
                    rect.vo.vg = (short)(eec.vo.vg);
                    if (!widthTooSmall)
                    {
                        {
                            // Example: eec.vn.vg 0 and eec.vo.vg 400 with bzg (600, 800) give
                            // scale 0.5 and bzg.vf 300, which is then centered horizontally and
                            // clamped like the unscaled case.
                            scale = ((float)((((eec.vo.vg - eec.vn.vg) * 1.0f) / bzg.vg)));
                            bzg.vf = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((bzg.vf * scale))));
                            rect.vn.vf = (short)((visibleRect.vo.vf - ((visibleRect.vo.vf - visibleRect.vn.vf) / 2) - (bzg.vf / 2)));
                            rect.vo.vf = (short)((rect.vn.vf + bzg.vf));
                            if (rect.vn.vf < 0)
                            {
                                {
                                    rect.vo.vf = (short)((rect.vo.vf - rect.vn.vf));
                                    rect.vn.vf = (short)(0);
                                }
                            }
                            if (rect.vo.vf > eec.vo.vf)
                            {
                                {
                                    rect.vn.vf = (short)((rect.vn.vf - (rect.vo.vf - eec.vo.vf)));
                                    rect.vo.vf = (short)(eec.vo.vf);
                                }
                            }
                        }
                    }
                    if (eed != __InternalGlobalContext.Visuelembase.E.yd)
                    {
                        {
                            eed.value =  false ;
                        }
                    }
                    heightTooSmall =  true ;
                }
            }
            if (!heightTooSmall & widthTooSmall)
            {
                {
                    // The width was too small and the height fits, so the height is scaled by
                    // eec's width over bzg.vf and centered vertically with the same two clamps.
                    scale = ((float)((((eec.vo.vf - eec.vn.vf) * 1.0f) / bzg.vf)));
                    bzg.vg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((bzg.vg * scale))));
                    rect.vn.vg = (short)((visibleRect.vo.vg - ((visibleRect.vo.vg - visibleRect.vn.vg) / 2) - (bzg.vg / 2)));
                    rect.vo.vg = (short)((rect.vn.vg + bzg.vg));
                    if (rect.vn.vg < 0)
                    {
                        {
                            rect.vo.vg = (short)((rect.vo.vg - rect.vn.vg));
                            rect.vn.vg = (short)(0);
                        }
                    }
                    if (rect.vo.vg > eec.vo.vg)
                    {
                        {
                            rect.vn.vg = (short)((rect.vn.vg - (rect.vo.vg - eec.vo.vg)));
                            rect.vo.vg = (short)(eec.vo.vg);
                        }
                    }
                }
            }
            __InternalReturn = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(rect.__getDeepCopy(GlobalContext)));
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Looks a dialog up by name only, with no open-state search as in cee and ced. It returns
        /// the ead entry ecz picks whether or not that dialog is open, or null for an unknown name.
        /// </summary>
        public virtual  _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC GetDialog( string aby , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            short dialogIndex =  0 ;
            dialogIndex = ecz(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(aby), GlobalContext);
            if (dialogIndex >= 0 & dialogIndex < ead.cft(GlobalContext))
            {
                {
                    __InternalReturn = ebr(dialogIndex, GlobalContext);
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// True as soon as at least one entry is in eag's modal list. HandleInput, acd and ace use
        /// the same test to give the topmost modal entry priority.
        /// </summary>
        public virtual  bool bmx( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            __InternalReturn = ((bool)((eag.djn.cft(GlobalContext) > 0)));
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Returns true when no modal entry is listed or dez is false for vk. Otherwise it computes
        /// the topmost modal dialog's placement the same way edh does and returns the negation of
        /// Cj for the position Bv derives from vk and that placement.
        /// </summary>
        public virtual  bool acd( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc vk , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V eventPosition = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe dialogRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe storedRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V dialogSize = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            Cel topModal = ((Cel)(null));
            if (eag.djn.cft(GlobalContext) > 0 & __InternalGlobalContext.Visuelembase.dez(vk, GlobalContext))
            {
                {
                    topModal = eag.djn.cen(eag.djn.cft(GlobalContext) - 1, GlobalContext);
                    eventPosition = __InternalGlobalContext.Visuelembase.Bv(vk, GlobalContext);
                    dialogSize = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(topModal.dbv.abv)).GetSize(GlobalContext)));
                    // The stored rd is copied, so ebc and eck read a snapshot and the list entry
                    // cannot be changed through storedRect.
                    storedRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(topModal.dbv.rd.__getDeepCopy(GlobalContext)));
                    if (ebc(storedRect, GlobalContext))
                    {
                        {
                            // eed is passed as null, so eba reports nothing back about whether a
                            // side fitted.
                            dialogRect = eba(eah, dialogSize, ((_3S.ElreVia.ConvertedIECCode.BoolWrapper)(null)), topModal.dbv.agl, GlobalContext);
                        }
                    }
                    else
                    {
                        {
                            eck(dialogRect, storedRect, dialogSize, GlobalContext);
                        }
                    }
                    if (!__InternalGlobalContext.Visuelembase.Cj(eventPosition, dialogRect, GlobalContext))
                    {
                        {
                            __InternalReturn =  true ;
                            return __InternalReturn;
                        }
                    }
                    else
                    {
                        {
                            __InternalReturn =  false ;
                            return __InternalReturn;
                        }
                    }
                }
            }
            else
            {
                {
                    __InternalReturn =  true ;
                    return __InternalReturn;
                }
            }
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool bcu( Hd bcv , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Hit-tests for client qo. When a modal entry exists, only the topmost one is tested
        /// through Visuelembase.eph. A hit stores that dialog in uy.afr and returns Cv.aay, and a
        /// miss returns Cv.abc. Without modal entries, the modeless dialogs are tested from the
        /// last to the first, stopping at the first that yields Cv.aay, and Cv.aaz is returned when
        /// none does. The ux argument is replaced by qo.agk.afe.
        /// </summary>
        public virtual  long ace( Dz qo , Du ux , Du uy , long acf , long acg , short[] ach , _3S.ElreVia.VisuGenerated.IVisualElementIEC aci , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            long __InternalReturn =  0 ;
            _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elements;
            short[] elementIds;
            short elementCount =  0 ;
            int index =  0 ;
            bool hit =  false ;
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            Cel topModal = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            if (eag.djn.cft(GlobalContext) > 0)
            {
                {
                    topModal = eag.djn.cen(eag.djn.cft(GlobalContext) - 1, GlobalContext);
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(topModal.dbv.abv)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(qo)), GlobalContext);
                    edh(null , topModal.dbv.abv, topModal.dbv.rd, topModal.dbv.agl, GlobalContext);
                    ux = ((Du)(qo.agk.afe));
                    _3S.ElreVia.ConvertedIECCode.ShortWrapper countWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)(0));
                    _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elementArray = ((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(topModal.dbv.abv)).GetElementArray(countWrapper, GlobalContext);
                    elementCount = countWrapper.value;
                    elements = elementArray;
                    _3S.ElreVia.ConvertedIECCode.ShortWrapper idCountWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)(0));
                    short[] idArray = ((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(topModal.dbv.abv)).GetElementIdArray(idCountWrapper, GlobalContext);
                    // elementCount is overwritten with the id array's count, so eph receives the
                    // id count together with both arrays.
                    elementCount = idCountWrapper.value;
                    elementIds = idArray;
                    __InternalReturn = ((long)(__InternalGlobalContext.Visuelembase.eph(qo, elements, elementIds, elementCount, ux, uy, acf , acg , ach , aci , __InternalGlobalContext.Visuelembase.Cv.abj , __InternalGlobalContext.Visuelembase.Cv.abj ,  0 , GlobalContext))) & 4294967295L;
                    // Only a result equal to Cv.aay counts as a hit. Any other eph result is
                    // replaced by Cv.abc below.
                    if (__InternalReturn == __InternalGlobalContext.Visuelembase.Cv.aay)
                    {
                        {
                            uy.afr = topModal.dbv.abv;
                            hit =  true ;
                        }
                    }
                    // eci runs before the early return, so the edh at the start of this block is
                    // always paired.
                    eci(null , topModal.dbv.abv, topModal.dbv.rd, topModal.dbv.agl, GlobalContext);
                    if (!hit)
                    {
                        {
                            __InternalReturn = ((long)(__InternalGlobalContext.Visuelembase.Cv.abc)) & 4294967295L;
                        }
                    }
                    return __InternalReturn;
                }
            }
            else
            {
                if (eag.djo.cft(GlobalContext) > 0)
                {
                    {
                        index = eag.djo.cft(GlobalContext) - 1;
                        // Walking from the last index down tests the entry the lists treat as
                        // topmost first, so an overlapping later dialog wins over an earlier one.
                        for (; index >= 0; index+=-1) {
                            modelessEntry = eag.djo.cen(index, GlobalContext);
                            dialog = modelessEntry.dbv.abv;
                            if (__InternalGlobalContext.Visuelembase.E.yd != dialog)
                            {
                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(qo)), GlobalContext);
                                edh(null , dialog, modelessEntry.dbv.rd,  0 , GlobalContext);
                                ux = ((Du)(qo.agk.afe));
                                _3S.ElreVia.ConvertedIECCode.ShortWrapper countWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)(0));
                                _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elementArray = ((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetElementArray(countWrapper, GlobalContext);
                                elementCount = countWrapper.value;
                                elements = elementArray;
                                _3S.ElreVia.ConvertedIECCode.ShortWrapper idCountWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)(0));
                                short[] idArray = ((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetElementIdArray(idCountWrapper, GlobalContext);
                                elementCount = idCountWrapper.value;
                                elementIds = idArray;
                                __InternalReturn = ((long)(__InternalGlobalContext.Visuelembase.eph(qo, elements, elementIds, elementCount, ux, uy, acf , acg , ach , aci , __InternalGlobalContext.Visuelembase.Cv.abj , __InternalGlobalContext.Visuelembase.Cv.abj ,  0 , GlobalContext))) & 4294967295L;
                                if (__InternalReturn == __InternalGlobalContext.Visuelembase.Cv.aay)
                                {
                                    {
                                        uy.afr = dialog;
                                        hit =  true ;
                                    }
                                }
                                eci(null , dialog, modelessEntry.dbv.rd,  0 , GlobalContext);
                                if (hit)
                                {
                                    {
                                        return __InternalReturn;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when no modeless dialog produced Cv.aay, or when both lists are empty.
                __InternalReturn = ((long)(__InternalGlobalContext.Visuelembase.Cv.aaz)) & 4294967295L;
                return __InternalReturn;
            }
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Removes abv from ead through cfg. The result defaults to Edu.edz and becomes Edu.eea
        /// only when cfg returns Dwz.dxa.
        /// </summary>
        public virtual  short UnregisterDialog( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            short __InternalReturn =  0 ;
            __InternalReturn = ((short)(__InternalGlobalContext.Visuelembase.Edu.edz));
            if (ead.cfg(abv, GlobalContext) == __InternalGlobalContext.Cmperrors2interfaces.Dwz.dxa)
            {
                {
                    __InternalReturn = ((short)(__InternalGlobalContext.Visuelembase.Edu.eea));
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Decides whether close slot eee applies to the listed dialog bcx for client qo. Open
        /// requests (ear true) give false. A close gives true when eee names bcx and either carries
        /// bit 64, whatever client queued it, or was queued by qo. Any other case gives false.
        /// </summary>
        public virtual  bool ecv( Dz qo , Eaq eee , _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            if (eee.ear)
            {
                {
                    return __InternalReturn;
                }
            }
            else
            {
                {
                    __InternalReturn =  true ;
                    if (((long)(eee.agl) & (long)(64)) != 0 & bcx == eee.abv)
                    {
                        {
                            return __InternalReturn;
                        }
                    }
                    else
                    {
                        if (eee.abs == qo & bcx == eee.abv)
                        {
                            {
                                return __InternalReturn;
                            }
                        }
                        else
                        {
                            {
                                __InternalReturn =  false ;
                                return __InternalReturn;
                            }
                        }
                    }
                }
            }
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Finds the ead index for name emn. The first pass returns the first index whose
        /// GetName(true) matches emn under dwk, and meanwhile notes the first index whose
        /// GetName(false) matches eql(emn). Without that note, a second pass returns the first
        /// index where Stringutils.eqr(emn, GetName(false), 0) is positive. Otherwise it returns
        /// the noted index, or -1 when nothing matched.
        /// </summary>
        public virtual  short ecz( _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString emn , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            emn = ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(emn.__getDeepCopy()));
            short __InternalReturn =  0 ;
            short index =  0 ;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString shortName = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString searchedShortName = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            short shortNameMatch = ((short)(-1));
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            {
                for (index = 0; index <= ( _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ead.cft(GlobalContext) - 1) ); index+=1) {
                    {
                        dialog = ebr(index, GlobalContext);
                        name.__MOVE(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName( true , GlobalContext));
                        if (__InternalGlobalContext.Visuelembase.dwk(name, emn, GlobalContext) == 0)
                        {
                            {
                                __InternalReturn = index;
                                return __InternalReturn;
                            }
                        }
                        // Only the first GetName(false) match is kept. For example, with matches
                        // at indices 2 and 7 and no exact match, the result is 2.
                        if (shortNameMatch == -1)
                        {
                            {
                                searchedShortName.__MOVE(__InternalGlobalContext.Visuelembase.eql(emn, GlobalContext));
                                shortName.__MOVE(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName( false , GlobalContext));
                                if (__InternalGlobalContext.Visuelembase.dwk(shortName, searchedShortName, GlobalContext) == 0)
                                {
                                    {
                                        shortNameMatch = index;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The looser eqr pass runs only when the GetName(false) comparison found nothing
            // anywhere in ead.
            if (shortNameMatch == -1)
            {
                {
                    {
                        for (index = 0; index <= ( _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ead.cft(GlobalContext) - 1) ); index+=1) {
                            {
                                dialog = ebr(index, GlobalContext);
                                name.__MOVE(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName( false , GlobalContext));
                                if (__InternalGlobalContext.Stringutils.eqr(emn, name, 0, GlobalContext) > 0)
                                {
                                    {
                                        __InternalReturn = index;
                                        return __InternalReturn;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (shortNameMatch != -1)
            {
                {
                    __InternalReturn = ((short)(shortNameMatch));
                }
            }
            else
            {
                {
                    __InternalReturn = ((short)(-1));
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  bool eda( bool equ , edb eqv , _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC ecu , long cct , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  void alb( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Queues an open request through eau and, on success, sets both bum and bow of the slot to
        /// null. OpenDialog and OpenDialog2 reach eau through here.
        /// </summary>
        public virtual  bool bjk( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , Dz abs , bool abw , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe og , Dkd abx , long bjl , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            short slot =  0 ;
            slot = eau(abv, abs, abw, og, abx, bjl, GlobalContext);
            if (0 <= slot)
            {
                {
                    __InternalReturn =  true ;
                    eam[slot].bum = null;
                    eam[slot].bow = null;
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Dispatches input event vk. When a modal entry exists, only the topmost one receives it,
        /// and the result is true even if that dialog did not handle it. When its agl has bit 4,
        /// the event is swallowed without any dispatch. Otherwise modeless dialogs are tried from
        /// the last to the first until one returns true. With no listed dialogs the result is
        /// false.
        /// </summary>
        public virtual  bool HandleInput( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc vk , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            int index =  0 ;
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            Cel topModal = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            Cxk savedClip = new Cxk(GlobalContext);
            Cxk emptyClip = new Cxk(GlobalContext);
            edb eventState = new edb(GlobalContext);
            if (eag.djn.cft(GlobalContext) > 0)
            {
                {
                    topModal = eag.djn.cen(eag.djn.cft(GlobalContext) - 1, GlobalContext);
                    if (((long)(topModal.dbv.agl) & (long)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4))) != 0)
                    {
                        {
                            __InternalReturn =  true ;
                            return __InternalReturn;
                        }
                    }
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(topModal.dbv.abv)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                    // The dialog handles the event between edh and eci, with Visuelembase.eqw
                    // given dfe.agk.bxw and eda called before and after, the same order as in the
                    // modeless branch.
                    edh(null , topModal.dbv.abv, topModal.dbv.rd, topModal.dbv.agl, GlobalContext);
                    __InternalGlobalContext.Visuelembase.eqw(dfe.agk.bxw, GlobalContext);
                    eda( true , eventState, topModal.dbv.abv, topModal.dbv.djm, GlobalContext);
                    __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(topModal.dbv.abv)).HandleInput(((_3S.ElreVia.VisuGenerated.IVisuStructEvent)(vk)), GlobalContext);
                    eda( false , eventState, topModal.dbv.abv, topModal.dbv.djm, GlobalContext);
                    eci(null , topModal.dbv.abv, topModal.dbv.rd, topModal.dbv.agl, GlobalContext);
                    // The modal branch overrides the dialog's own answer, so events never fall
                    // through from a modal dialog to anything behind it.
                    __InternalReturn =  true ;
                }
            }
            else
            {
                if (eag.djo.cft(GlobalContext) > 0)
                {
                    {
                        {
                            index = eag.djo.cft(GlobalContext) - 1;
                            for (; index >= 0; index+=-1) {
                                modelessEntry = eag.djo.cen(index, GlobalContext);
                                dialog = modelessEntry.dbv.abv;
                                if (__InternalGlobalContext.Visuelembase.E.yd != dialog)
                                {
                                    {
                                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                        // The current clip is saved. When czc is true for it, ahg
                                        // gets an empty clip during this dialog's input handling
                                        // and the saved one back afterwards.
                                        savedClip = ((Cxk)(dfe.agg.ahg.rw(GlobalContext)));
                                        if (savedClip.czc(GlobalContext))
                                        {
                                            {
                                                dfe.agg.ahg.ss(emptyClip, GlobalContext);
                                            }
                                        }
                                        edh(null , dialog, modelessEntry.dbv.rd,  0 , GlobalContext);
                                        __InternalGlobalContext.Visuelembase.eqw(dfe.agk.bxw, GlobalContext);
                                        eda( true , eventState, dialog, modelessEntry.dbv.djm, GlobalContext);
                                        __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).HandleInput(((_3S.ElreVia.VisuGenerated.IVisuStructEvent)(vk)), GlobalContext);
                                        eda( false , eventState, dialog, modelessEntry.dbv.djm, GlobalContext);
                                        eci(null , dialog, modelessEntry.dbv.rd,  0 , GlobalContext);
                                        if (savedClip.czc(GlobalContext))
                                        {
                                            {
                                                dfe.agg.ahg.ss(savedClip, GlobalContext);
                                            }
                                        }
                                        // Stopping at the first dialog that returns true means
                                        // each event reaches at most one modeless dialog that
                                        // handles it.
                                        if (__InternalReturn)
                                        {
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    {
                        __InternalReturn =  false ;
                    }
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Computes the placement of dialog abv, centered in eah through eba when og is empty by
        /// ebc or at og's origin through eck, and passes it to ahg.rk. The computation is identical
        /// to eci's, which hands the same values to ahg.sn after the wrapped call. Returns false.
        /// </summary>
        public virtual  bool edh( Bf qp , _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe og , long agl , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe targetRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V dialogSize = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            bool keepAspect =  false ;
            keepAspect =  true ;
            dialogSize = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetSize(GlobalContext)));
            if (ebc(og, GlobalContext))
            {
                {
                    _3S.ElreVia.ConvertedIECCode.BoolWrapper keepAspectWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper();
                    keepAspectWrapper.value = keepAspect;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe centeredRect = eba(eah, dialogSize, keepAspectWrapper, agl, GlobalContext);
                    keepAspect = keepAspectWrapper.value;
                    targetRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(centeredRect));
                }
            }
            else
            {
                {
                    eck(targetRect, og, dialogSize, GlobalContext);
                }
            }
            dfe.agg.ahg.rk(dialogSize, targetRect,  true , keepAspect,  false ,  0 , qp, GlobalContext);
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// For every modal entry, calls edh and eci around nothing except, on the last entry only,
        /// dfe.agg.dfr.bmw with dfe and that dialog. The result is always null.
        /// </summary>
        public virtual  _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC bmw( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC __InternalReturn = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            int _i =  0 ;
            Cel modalEntry = ((Cel)(null));
            {
                for (_i = 0; _i <= ( eag.djn.cft(GlobalContext) - 1); _i+=1) {
                    {
                        modalEntry = eag.djn.cen(_i, GlobalContext);
                        edh(null , modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl, GlobalContext);
                        if (_i == eag.djn.cft(GlobalContext) - 1)
                        {
                            {
                                dfe.agg.dfr.bmw(dfe, modalEntry.dbv.abv, GlobalContext);
                            }
                        }
                        eci(null , modalEntry.dbv.abv, modalEntry.dbv.rd, modalEntry.dbv.agl, GlobalContext);
                    }
                }
            }
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Applies the queued eam slots to the current client. An open slot accepted by ebf adds a
        /// list entry and marks its area in eak. A close slot is matched by ecv against the modal
        /// list, topmost first, and then the modeless list. A matching entry is handed back to bum
        /// or announced by a close event through eds, has its areas marked, and is removed. Nothing
        /// happens while eai equals E.yd.
        /// </summary>
        public virtual  bool edp( _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            bool __InternalReturn =  false ;
            short slot =  0 ;
            int dirtyIndex =  0 ;
            int index =  0 ;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe storedRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe dialogRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe surroundingRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V dialogSize = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = ((_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
            long flags =  0 ;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc closeEvent = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc(GlobalContext);
            _3S.ElreVia.VisuGenerated.IDialogInterface dialogInterface = ((_3S.ElreVia.VisuGenerated.IDialogInterface)(null));
            Dq commandParameters = new Dq(GlobalContext);
            Cel newModal = new Cel(GlobalContext);
            Cel modalEntry = ((Cel)(null));
            Ceq newModeless = new Ceq(GlobalContext);
            Ceq modelessEntry = ((Ceq)(null));
            ebq(GlobalContext);
            // While eaj is set, the Dow.dpx tag runs on every call, not only when a slot changes.
            if (eaj)
            {
                {
                    __InternalGlobalContext.Visuelembase.Czt.czv.ExecuteByTag(__InternalGlobalContext.Visuelembase.Dow.dpx, ((_3S.ElreVia.VisuGenerated.IVisu_InternCommandParameters)(commandParameters)), GlobalContext);
                }
            }
            if (eai != __InternalGlobalContext.Visuelembase.E.yd)
            {
                {
                    {
                        slot = 0;
                        for (; slot <= __InternalGlobalContext.Visuelembase.Edu.edt - 1; slot+=1) {
                            if (eam[slot].bin == true)
                            {
                                {
                                    // dfe.agk.aez is set to 1 for every busy slot before ebf
                                    // decides, whether or not the slot applies to this client.
                                    dfe.agk.aez = 1;
                                    if (ebf(dfe, eam[slot], GlobalContext))
                                    {
                                        {
                                            dfe.agk.bni.Reset(GlobalContext);
                                            dfe.agk.aey.Reset(dfe.agk , GlobalContext);
                                            dfe.agg.dfr.bkg(GlobalContext);
                                            // Without bit 64 the slot is freed and applied once.
                                            // With bit 64 it stays busy, and the continue skips it
                                            // for any client whose eag.djm is already at or above
                                            // the slot's djm, so each client applies it once.
                                            if (((long)(eam[slot].agl) & (long)(64)) == 0)
                                            {
                                                {
                                                    eam[slot].bin =  false ;
                                                }
                                            }
                                            else if (!(dfe.agg.djh.djm < eam[slot].djm))
                                            {
                                                {
                                                    continue;
                                                }
                                            }
                                            // The client's djm advances to the request's djm,
                                            // which is what the bit 64 test above compares against
                                            // next time.
                                            dfe.agg.djh.djm = (long)(eam[slot].djm) & 4294967295L;
                                            if (eam[slot].abw)
                                            {
                                                {
                                                    newModal.dbv.bow = eam[slot].bow;
                                                    newModal.dbv.bum = eam[slot].bum;
                                                    dialog = eam[slot].abv;
                                                    newModal.dbv.abv = eam[slot].abv;
                                                    storedRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(eam[slot].rd.__getDeepCopy(GlobalContext)));
                                                    newModal.dbv.rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(eam[slot].rd.__getDeepCopy(GlobalContext)));
                                                    flags = (long)(eam[slot].agl) & 4294967295L;
                                                    newModal.dbv.agl = (long)(eam[slot].agl) & 4294967295L;
                                                    // Opening a modal FileOpenSave sets eaj, so the
                                                    // Dow.dpx tag runs on every following edp call until
                                                    // that dialog closes.
                                                    if (((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(eam[slot].abv)).GetName( false , GlobalContext).Equals("FileOpenSave"))
                                                    {
                                                        {
                                                            eaj =  true ;
                                                        }
                                                    }
                                                    newModal.dkc = eam[slot].abx;
                                                    newModal.dbv.djm = (long)(eam[slot].djm) & 4294967295L;
                                                    Cel newEntry = newModal;
                                                    eag.djn.cem(newEntry, GlobalContext);
                                                }
                                            }
                                            else
                                            {
                                                {
                                                    newModeless.dbv.bow = eam[slot].bow;
                                                    newModeless.dbv.bum = eam[slot].bum;
                                                    dialog = eam[slot].abv;
                                                    newModeless.dbv.abv = eam[slot].abv;
                                                    storedRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(eam[slot].rd.__getDeepCopy(GlobalContext)));
                                                    newModeless.dbv.rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(eam[slot].rd.__getDeepCopy(GlobalContext)));
                                                    newModeless.dkc = eam[slot].abx;
                                                    newModeless.dbv.djm = (long)(eam[slot].djm) & 4294967295L;
                                                    // Modeless entries use flags 0, so the placement
                                                    // below centers them without ecp even if agl had
                                                    // bits set.
                                                    flags = 0;
                                                    Ceq newEntry = newModeless;
                                                    eag.djo.cem(newEntry, GlobalContext);
                                                }
                                            }
                                            dialogSize = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetSize(GlobalContext)));
                                            // The placement is computed as edh and eci do for this
                                            // entry, so the area marked in eak matches where the
                                            // dialog is drawn.
                                            if (ebc(storedRect, GlobalContext))
                                            {
                                                {
                                                    dialogRect = eba(eah, dialogSize, ((_3S.ElreVia.ConvertedIECCode.BoolWrapper)(null)), flags, GlobalContext);
                                                }
                                            }
                                            else
                                            {
                                                {
                                                    eck(dialogRect, storedRect, dialogSize, GlobalContext);
                                                }
                                            }
                                            {
                                                dirtyIndex = 0;
                                                // The area goes into the first free eak entry,
                                                // scanning 0 through Edu.edt. When none is free, it
                                                // is not recorded.
                                                for (; dirtyIndex <= __InternalGlobalContext.Visuelembase.Edu.edt; dirtyIndex+=1) {
                                                    if (!eak[dirtyIndex].bin)
                                                    {
                                                        {
                                                            eak[dirtyIndex].rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(dialogRect.__getDeepCopy(GlobalContext)));
                                                            eak[dirtyIndex].bin =  true ;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                            // eqx gets true as its second argument here and false
                                            // in the close branches.
                                            __InternalGlobalContext.Visuelembase.eqx(dialog,  true ,  true , GlobalContext);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            index = eag.djn.cft(GlobalContext) - 1;
                                            // Close requests are matched against the modal list
                                            // from the topmost entry down, and only the first
                                            // match is applied because of the break after it.
                                            for (; index >= 0; index+=-1) {
                                                modalEntry = eag.djn.cen(index, GlobalContext);
                                                if (ecv(dfe, eam[slot], modalEntry.dbv.abv, GlobalContext))
                                                {
                                                    {
                                                        dfe.agk.bni.Reset(GlobalContext);
                                                        dfe.agk.aey.Reset(dfe.agk , GlobalContext);
                                                        dfe.agg.dfr.bkg(GlobalContext);
                                                        if (((long)(eam[slot].agl) & (long)(64)) == 0)
                                                        {
                                                            {
                                                                eam[slot].bin =  false ;
                                                            }
                                                        }
                                                        else if (!(dfe.agg.djh.djm < eam[slot].djm))
                                                        {
                                                            {
                                                                // This continue advances the inner index loop and
                                                                // not the slot loop, so the next modal entry is
                                                                // tested against the same slot.
                                                                continue;
                                                            }
                                                        }
                                                        dfe.agg.djh.djm = (long)(eam[slot].djm) & 4294967295L;
                                                        // Closing FileOpenSave clears eaj and runs the
                                                        // Dow.dpx tag one final time.
                                                        if (((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(eam[slot].abv)).GetName( false , GlobalContext).Equals("FileOpenSave"))
                                                        {
                                                            {
                                                                eaj =  false ;
                                                                __InternalGlobalContext.Visuelembase.Czt.czv.ExecuteByTag(__InternalGlobalContext.Visuelembase.Dow.dpx, ((_3S.ElreVia.VisuGenerated.IVisu_InternCommandParameters)(commandParameters)), GlobalContext);
                                                            }
                                                        }
                                                        dialog = modalEntry.dbv.abv;
                                                        flags = (long)(modalEntry.dbv.agl) & 4294967295L;
                                                        storedRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(modalEntry.dbv.rd.__getDeepCopy(GlobalContext)));
                                                        dialogInterface = GetClientInterface(dialog, dfe , GlobalContext);
                                                        ebo(dialog, dialogInterface, modalEntry.dkc, dialog.GetResult(GlobalContext), GlobalContext);
                                                        // bow and bum are copied back from the list entry,
                                                        // so the close uses whatever the open request
                                                        // stored, not the close slot's old values.
                                                        eam[slot].bow = modalEntry.dbv.bow;
                                                        eam[slot].bum = modalEntry.dbv.bum;
                                                        // Without a bum, edq fills closeEvent with this slot
                                                        // and eds sends it to eai and all listed dialogs.
                                                        // The closing entry is still listed at that point,
                                                        // since ceo runs later.
                                                        if (eam[slot].bum == __InternalGlobalContext.Visuelembase.E.yd)
                                                        {
                                                            {
                                                                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc closeEventArg = closeEvent;
                                                                Eaq slotArg = eam[slot];
                                                                edq(closeEventArg, slotArg, GlobalContext);
                                                                eds(closeEvent, GlobalContext);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            {
                                                                eam[slot].bum.buf(eam[slot].abv, eam[slot].abs, GlobalContext);
                                                            }
                                                        }
                                                        dialogSize = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dbv.abv)).GetSize(GlobalContext)));
                                                        if (ebc(storedRect, GlobalContext))
                                                        {
                                                            {
                                                                dialogRect = eba(eah, dialogSize, ((_3S.ElreVia.ConvertedIECCode.BoolWrapper)(null)), flags, GlobalContext);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            {
                                                                eck(dialogRect, storedRect, dialogSize, GlobalContext);
                                                            }
                                                        }
                                                        // surroundingRect comes from the dialog itself. It
                                                        // is passed to ahg.sx between edh and eci on dfe.cb,
                                                        // using the entry's stored rd.
                                                        surroundingRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dbv.abv)).GetSurroundingRect(GlobalContext)));
                                                        edh(dfe.cb, modalEntry.dbv.abv, storedRect, modalEntry.dbv.agl, GlobalContext);
                                                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe invalidRect = surroundingRect;
                                                        dfe.agg.ahg.sx(invalidRect, GlobalContext);
                                                        eci(dfe.cb, modalEntry.dbv.abv, storedRect, modalEntry.dbv.agl, GlobalContext);
                                                        // surroundingRect is queued in eak unless
                                                        // Ia(surroundingRect, dialogRect) holds.
                                                        if (!__InternalGlobalContext.Visuelembase.Ia(surroundingRect, dialogRect, GlobalContext))
                                                        {
                                                            {
                                                                {
                                                                    dirtyIndex = 0;
                                                                    for (; dirtyIndex <= __InternalGlobalContext.Visuelembase.Edu.edt; dirtyIndex+=1) {
                                                                        if (!eak[dirtyIndex].bin)
                                                                        {
                                                                            {
                                                                                eak[dirtyIndex].rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(surroundingRect.__getDeepCopy(GlobalContext)));
                                                                                eak[dirtyIndex].bin =  true ;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // dialogRect is queued unless Ia(dialogRect,
                                                        // surroundingRect) holds while Ia(surroundingRect,
                                                        // dialogRect) does not. In that one case only
                                                        // surroundingRect gets queued.
                                                        if (!__InternalGlobalContext.Visuelembase.Ia(dialogRect, surroundingRect, GlobalContext) | __InternalGlobalContext.Visuelembase.Ia(surroundingRect, dialogRect, GlobalContext))
                                                        {
                                                            {
                                                                dirtyIndex = 0;
                                                                for (; dirtyIndex <= __InternalGlobalContext.Visuelembase.Edu.edt; dirtyIndex+=1) {
                                                                    if (!eak[dirtyIndex].bin)
                                                                    {
                                                                        {
                                                                            eak[dirtyIndex].rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(dialogRect.__getDeepCopy(GlobalContext)));
                                                                            eak[dirtyIndex].bin =  true ;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The entry is removed only after its areas were
                                                        // marked and the close was reported. index still
                                                        // points at it, because nothing changed the list in
                                                        // between.
                                                        eag.djn.ceo(index, GlobalContext);
                                                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                                        __InternalGlobalContext.Visuelembase.eqx(dialog,  false ,  true , GlobalContext);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        {
                                            // The modeless list is searched even after a modal
                                            // match. Unlike the modal branch, dfr.bkg is not
                                            // called here and no FileOpenSave handling is done.
                                            index = eag.djo.cft(GlobalContext) - 1;
                                            for (; index >= 0; index+=-1) {
                                                modelessEntry = eag.djo.cen(index, GlobalContext);
                                                if (ecv(dfe, eam[slot], modelessEntry.dbv.abv, GlobalContext))
                                                {
                                                    {
                                                        dfe.agk.bni.Reset(GlobalContext);
                                                        dfe.agk.aey.Reset(dfe.agk , GlobalContext);
                                                        if (((long)(eam[slot].agl) & (long)(64)) == 0)
                                                        {
                                                            {
                                                                eam[slot].bin =  false ;
                                                            }
                                                        }
                                                        else if (!(dfe.agg.djh.djm < eam[slot].djm))
                                                        {
                                                            {
                                                                // As in the modal loop, this continue moves to the
                                                                // next modeless entry for the same slot.
                                                                continue;
                                                            }
                                                        }
                                                        dfe.agg.djh.djm = (long)(eam[slot].djm) & 4294967295L;
                                                        dialog = modelessEntry.dbv.abv;
                                                        storedRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(modelessEntry.dbv.rd.__getDeepCopy(GlobalContext)));
                                                        dialogInterface = GetClientInterface(dialog, dfe , GlobalContext);
                                                        ebo(dialog, dialogInterface, modelessEntry.dkc, dialog.GetResult(GlobalContext), GlobalContext);
                                                        eam[slot].bow = modelessEntry.dbv.bow;
                                                        eam[slot].bum = modelessEntry.dbv.bum;
                                                        if (eam[slot].bum == __InternalGlobalContext.Visuelembase.E.yd)
                                                        {
                                                            {
                                                                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc closeEventArg = closeEvent;
                                                                Eaq slotArg = eam[slot];
                                                                edq(closeEventArg, slotArg, GlobalContext);
                                                                eds(closeEvent, GlobalContext);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            {
                                                                eam[slot].bum.buf(eam[slot].abv, eam[slot].abs, GlobalContext);
                                                            }
                                                        }
                                                        dialogSize = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(((_3S.ElreVia.VisuGenerated.IVisualisationIEC)(modelessEntry.dbv.abv)).GetSize(GlobalContext)));
                                                        if (ebc(storedRect, GlobalContext))
                                                        {
                                                            {
                                                                // Modeless entries pass flags 0 to eba, matching how
                                                                // they were placed when opened.
                                                                dialogRect = eba(eah, dialogSize, ((_3S.ElreVia.ConvertedIECCode.BoolWrapper)(null)) , 0 , GlobalContext);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            {
                                                                eck(dialogRect, storedRect, dialogSize, GlobalContext);
                                                            }
                                                        }
                                                        {
                                                            // Only dialogRect is queued for a closed modeless
                                                            // dialog. GetSurroundingRect is not consulted here.
                                                            dirtyIndex = 0;
                                                            for (; dirtyIndex <= __InternalGlobalContext.Visuelembase.Edu.edt; dirtyIndex+=1) {
                                                                if (!eak[dirtyIndex].bin)
                                                                {
                                                                    {
                                                                        eak[dirtyIndex].rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(dialogRect.__getDeepCopy(GlobalContext)));
                                                                        eak[dirtyIndex].bin =  true ;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        eag.djo.ceo(index, GlobalContext);
                                                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(dfe)), GlobalContext);
                                                        __InternalGlobalContext.Visuelembase.eqx(dialog,  false ,  true , GlobalContext);
                                                        break;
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
            return __InternalReturn;
        }
        #pragma warning restore
        #pragma warning disable
        public virtual  void bcw( Hd bcv , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Turns cqh into a close event: __aff refers to slot erb and ajk is Fd.aks, masked to 32
        /// bits.
        /// </summary>
        public virtual  void edq( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc cqh , Eaq erb , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __InternalGlobalContext = ((__GlobalContext)(GlobalContext));
            cqh.__aff = erb;
            cqh.ajk = (long)(__InternalGlobalContext.Cmpvisuhandler.Fd.aks) & 4294967295L;
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Sends erc to eai first, then to every modal dialog from the last to the first, then to
        /// every modeless dialog from the last to the first. No edh/eci wrapping is done.
        /// </summary>
        public virtual  void eds( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc erc , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            int index =  0 ;
            Cel modalEntry = ((Cel)(null));
            Ceq modelessEntry = ((Ceq)(null));
            ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(eai)).HandleInput(((_3S.ElreVia.VisuGenerated.IVisuStructEvent)(erc)), GlobalContext);
            index = eag.djn.cft(GlobalContext) - 1;
            for (; index >= 0; index+=-1) {
                modalEntry = eag.djn.cen(index, GlobalContext);
                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dbv.abv)).HandleInput(((_3S.ElreVia.VisuGenerated.IVisuStructEvent)(erc)), GlobalContext);
            }
            index = eag.djo.cft(GlobalContext) - 1;
            for (; index >= 0; index+=-1) {
                modelessEntry = eag.djo.cen(index, GlobalContext);
                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dbv.abv)).HandleInput(((_3S.ElreVia.VisuGenerated.IVisuStructEvent)(erc)), GlobalContext);
            }
        }
        #pragma warning restore
        #pragma warning disable
        /// <summary>
        /// Queues a close request for abv and client abs through bmv with flags 0, so bit 64 is not
        /// set and edp frees the slot after the first matching entry. Returns false when no slot is
        /// free.
        /// </summary>
        public virtual  bool CloseDialog( _3S.ElreVia.VisuGenerated.IVisualisationDialogIEC abv , _3S.ElreVia.VisuGenerated.IVisuStructClientData abs , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            bool __InternalReturn =  false ;
            __InternalReturn = bmv(abv, ((Dz)(abs)),  0 , GlobalContext);
            return __InternalReturn;
        }
        #pragma warning restore
    }
    
}
