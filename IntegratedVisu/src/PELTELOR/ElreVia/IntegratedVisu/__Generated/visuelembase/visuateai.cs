/*
 * Keeps two lists, a three-field record and a holder of fixed values. Clq stores Clr records:
 * AddRecordCopy adds a fresh copy of each record, while __MOVE and __getDeepCopy copy only the
 * list of references. Clu stores visualisation references, with append, remove, lookup and swap
 * operations. Clr resets its fields from its constructor through arm, which calls __init. Cpm
 * carries numeric values and setting-name strings that are set only by field initializers.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Collections.Generic;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// List of Clr records. Entries added through AddRecordCopy are copies, but __MOVE shares the same entry
    /// objects between both lists.
    /// </summary>
    public class Clq
    {
        /// <summary>
        /// Backing list; the indices given to cld and GetRecord are positions in it.
        /// </summary>
        private List<Clr> _vector;
        
        public Clq(IGlobalContext GlobalContext)
        {
            _vector = new List<Clr>();
        }
        
        /// <summary>
        /// The new Clq is filled through __MOVE, so it holds the same Clr objects as this one. A
        /// field changed through either list is seen by both, and only adding or removing entries
        /// stays independent.
        /// </summary>
        public object __getDeepCopy(IGlobalContext GlobalContext)
        {
            Clq copyTarget = new Clq(GlobalContext);
            copyTarget.__MOVE(this, GlobalContext);
            return copyTarget;
        }
        
        public void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Clq moveSource = (Clq)obj;
            // Clearing before AddRange makes a move replace the contents instead of appending. If
            // obj is this same list, the Clear also empties the source, so the list ends up empty.
            // If obj is not a Clq, the cast throws InvalidCastException.
            _vector.Clear();
            _vector.AddRange(moveSource._vector);
        }
        
        public int cmh(IGlobalContext GlobalContext)
        {
            // This is the allocated slot count, which is at least cmi and can be larger, not the
            // number of stored records.
            return _vector.Capacity;
        }
        
        public int cmi(IGlobalContext GlobalContext)
        {
            return _vector.Count;
        }
        
        public long cld(int byd, IGlobalContext GlobalContext)
        {
            // RemoveAt throws ArgumentOutOfRangeException for a negative index or one at or past
            // Count, unlike GetRecord, which returns null. Later entries shift down by one, and
            // the method returns 0 on every path that does not throw.
            _vector.RemoveAt(byd);
            return 0;
        }
        
        public void Clear(IGlobalContext GlobalContext)
        {
            _vector.Clear();
        }
        
        public long AddRecordCopy(Clr fco, IGlobalContext GlobalContext)
        {
            // The stored record is a new object: amc is copied by value, but abs and fll still
            // refer to the same objects as in fco. A later change to fco.amc does not reach the
            // list, but a change inside fco.abs does.
            Clr copyToAdd = new Clr(GlobalContext);
            copyToAdd.__MOVE(fco, GlobalContext);
            _vector.Add(copyToAdd);
            return 0;
        }
        
        public Clr GetRecord(int byd, IGlobalContext GlobalContext)
        {
            // An index out of range returns null instead of throwing; for example, with 3 records
            // an index of 3 or -1 gives null.
            if (byd < 0 || byd >= _vector.Count)
                return null;
            // This returns the stored object itself, so a change made through it alters the list
            // entry.
            return _vector[byd];
        }
    }
    
    public class Clr
    {
        public long amc;
        public ClientData2 abs;
        public IVisualElementIEC fll;
        public Clr(IGlobalContext GlobalContext)
        {
          // The cast throws InvalidCastException unless the context is a __GlobalContext.
          __GlobalContext x = (__GlobalContext)GlobalContext;

          // arm calls __init, so a new Clr starts with amc 0 and abs and fll null. Both methods
          // are virtual, so a subclass override runs here before the subclass constructor body.
          arm(false, false, GlobalContext);
        }
    
        public virtual void __init(IGlobalContext GlobalContext)
        {
          __GlobalContext x = (__GlobalContext)GlobalContext;

          amc = default(long);
          abs = null;
          fll = null;
        }
       
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
          __GlobalContext x = (__GlobalContext)GlobalContext;

          Clr copyTarget = new Clr(GlobalContext);
          copyTarget.__MOVE(this, GlobalContext);
          return copyTarget;
        }
       
        /// <summary>
        /// amc is copied by value, and abs and fll are copied as references. Only these three
        /// fields move, so a subclass must override this method to copy any fields of its own.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Clr moveSource = (Clr)obj;
            amc = moveSource.amc;
            abs = moveSource.abs;
            fll = moveSource.fll;
        }
    
        /// <summary>
        /// crs and baj are not read. The call resets the record through __init and always returns
        /// false.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
          __init(GlobalContext);
          bool arm = default(bool);
          
          return arm;
        }
       
    }
    
    public class Clu
    {
        /// <summary>
        /// Nothing checks for nulls or duplicates on the way in.
        /// </summary>
        private List<IVisualisationIEC> _vector;
        
        public Clu(IGlobalContext GlobalContext)
        {
            _vector = new List<IVisualisationIEC>();
        }
        
        /// <summary>
        /// The copy refers to the same visualisation objects, as in Clq.
        /// </summary>
        public object __getDeepCopy(IGlobalContext GlobalContext)
        {
            Clu copyTarget = new Clu(GlobalContext);
            copyTarget.__MOVE(this, GlobalContext);
            return copyTarget;
        }
        
        public void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Clu moveSource = (Clu)obj;
            _vector.Clear();
            _vector.AddRange(moveSource._vector);
        }
        
        public int cmh(IGlobalContext GlobalContext)
        {
            return _vector.Capacity;
        }
        
        public int cmi(IGlobalContext GlobalContext)
        {
            return _vector.Count;
        }
        
        public long cld(int byd, IGlobalContext GlobalContext)
        {
            _vector.RemoveAt(byd);
            return 0;
        }
        
        public long clv(IVisualisationIEC aec, IGlobalContext GlobalContext)
        {
            // Remove drops only the first entry that compares equal and does nothing if there is
            // none; the method returns 0 in both cases.
            _vector.Remove(aec);
            return 0;
        }
        
        public void Clear(IGlobalContext GlobalContext)
        {
            _vector.Clear();
        }
        
        public IVisualisationIEC GetVisualization(int byd, IGlobalContext GlobalContext)
        {
            if (byd < 0 || byd >= _vector.Count)
                return null;
            return _vector[byd];
        }
        
        public long clw(IVisualisationIEC aec, IGlobalContext GlobalContext)
        {
            // The entry is appended without a duplicate check. If the same visualisation is added
            // twice, IndexOfVisualization reports the first position and clv must be called twice
            // to remove both.
            _vector.Add(aec);
            return 0;
        }
        
        public int IndexOfVisualization(IVisualisationIEC aec, IGlobalContext GlobalContext)
        {
            // Returns -1 when the visualisation is not in the list.
            return _vector.IndexOf(aec);
        }
        
        public long SwapVisualizations(int index1, int index2, IGlobalContext GlobalContext)
        {
            // Returns 1 and leaves the list unchanged if either index is out of range; for
            // example, with 2 entries, a swap of 0 and 2 returns 1. Swapping an index with itself
            // returns 0 and changes nothing.
            if (index1 < 0 || index1 >= _vector.Count || 
                index2 < 0 || index2 >= _vector.Count)
                return 1;
            IVisualisationIEC temp = _vector[index1];
            _vector[index1] = _vector[index2];
            _vector[index2] = temp;
            return 0;
        }
    }
    
    /// <summary>
    /// Every instance gets its own writable copy of these public fields; neither the constructor
    /// nor __Init assigns them, so their values come only from the initializers.
    /// </summary>
    public class Cpm
    {
        public short csf = 200;
        public int csg = 0;
        public int csh = 1;
        public int csi = 2;
        public int csj = 3;
        public int csk = 4;
        public short csl = 1000;
        public float csm = 1000.0f;
        /// <summary>
        /// csn through csr are 1, 2, 4, 8 and 16, each a single distinct bit, so an OR of any of
        /// them can be taken apart again; for example, csn | csr gives 17.
        /// </summary>
        public long csn = 1;
        public long cso = 2;
        public long csp = 4;
        public long csq = 8;
        public long csr = 16;
        public int css = 0;
        public int cst = 1;
        public int csu = 2;
        public int csv = 16;
        public int csw = 32;
        public int csx = 256;
        public int csy = 1;
        public int csz = 2;
        public int cta = 4;
        /// <summary>
        /// ctb through ctg are again single bits, from 1 to 32.
        /// </summary>
        public int ctb = 1;
        public int ctc = 2;
        public int ctd = 4;
        public int cte = 8;
        public int ctf = 16;
        public int ctg = 32;
        public int cth = 1;
        public int cti = 2;
        public int ctj = 1;
        public int ctk = 2;
        public int ctl = 4;
        public int ctm = 1;
        public int ctn = 2;
        public int cto = 1;
        public int ctp = 2;
        public short ctq = 80;
        public short ctr = 10;
        public __IecString cts = new __IecString("TargetVisu.Start");
        public __IecString ctt = new __IecString("TargetVisu.BestFit");
        public __IecString ctu = new __IecString("TargetVisu.BestFitForDialogs");
        public __IecString ctv = new __IecString("TargetVisu.AutoDetect");
        public __IecString ctw = new __IecString("TargetVisu.ClientWidth");
        public __IecString ctx = new __IecString("TargetVisu.ClientHeight");
        public __IecString cty = new __IecString("TargetVisu.WindowWidth");
        public __IecString ctz = new __IecString("TargetVisu.WindowHeight");
        public __IecString cua = new __IecString("TargetVisu.WindowPosX");
        public __IecString cub = new __IecString("TargetVisu.WindowPosY");
        public __IecString cuc = new __IecString("TargetVisu.WindowType");
        public __IecString cud = new __IecString("TargetVisu.UpdateRateMs");
        public __IecString cue = new __IecString("TargetVisu.AntiAliasing");
        /// <summary>
        /// cuf holds the same text as cud, so either one matches the same setting name.
        /// </summary>
        public __IecString cuf = new __IecString("TargetVisu.UpdateRateMs");
        public __IecString cug = new __IecString("WebVisu.Active");
        public __IecString cuh = new __IecString("WebVisu.StartHtm");
        public __IecString cui = new __IecString("General.ChangeToStartVisuAtLogout");
        public __IecString cuj = new __IecString("General.VisuAppname");
        public __IecString cuk = new __IecString("General.UseCurrentVisuGlobally");
        public __IecString cul = new __IecString("General.StyleNameChecksum");
        public __IecString cpn = new __IecString("Memory.PaintbufferSize");
        public __IecString cum = new __IecString("General.VisuStartupLanguage");
        public __IecString cun = new __IecString("General.FixDialogPosition");
        public __IecString cuo = new __IecString("Textfield.NoCaretBlink");
        public __IecString cup = new __IecString("Texteditor.NoCaretBlink");
        public __IecString cuq = new __IecString("General.TouchhandlingFlags");
        public __IecString cur = new __IecString("General.FeatureFlag");
        public __IecString cus = new __IecString("RemoteTargetVisu.StartVisu");
        public __IecString cut = new __IecString(".LanguageSpecific.Font");
        public __IecString cuu = new __IecString(".LanguageSpecific.Sizefactor");
        public int cpo = 20000;
        public __IecString cuv = new __IecString("Application");
        public bool cuw = false;
        public int cux = -1;
        public __IecString cuy = new __IecString("");
        public bool cuz = false;
        public bool cva = false;
        public int cvb = 200;
        public __IecString cvc = new __IecString("General.NoPoolObjects");
        public __IecString cvd = new __IecString("General.GlobalOpenNumpadKeypadType");
        public __IecString cve = new __IecString("General.GlobalOpenNumpadKeypadPositionX");
        public __IecString cvf = new __IecString("General.GlobalOpenNumpadKeypadPositionY");
        public __IecString cvg = new __IecString("TargetVisu.HasKeyboard");
        public bool cvh = false;
        public __IecString cvi = new __IecString("TargetVisu.ScaleTypeIsotropic");
        public __IecString cvj = new __IecString("ZGeneral.AntialiasingPerSingleVisu");
        /// <summary>
        /// 4294967295 is 2^32 - 1, the largest unsigned 32-bit value; it does not fit in an int, so
        /// the field is a long.
        /// </summary>
        public long cvk = 4294967295L;
        public long cvl = 1;
        public long cvm = 1;
        public short cse = 32;
        /// <summary>
        /// cvn is 2^16, and cvo is cvn - 1, whose low 16 bits are all ones.
        /// </summary>
        public long cvn = 65536;
        public long cvo = 65535;
        public short cvp = 3;
        public Cpm(IGlobalContext GlobalContext)
        {
        }
        
        public void __Init(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless the context is a __GlobalContext; no
            // field is reset here.
            __GlobalContext x = (__GlobalContext)GlobalContext;
        }
    }
}
