/*
 * Holds an array of DialogOutputInfo entries and a flag word, and exposes both through the Get_
 * and Set_ pairs. Construction runs Reset, which calls __init to null Items and zero
 * WriteOutputFlags. __getDeepCopy builds a new instance that way and then overwrites both fields
 * via __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System;
    using System.Linq;
    using System.Text;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;

    public class DialogOutputInfoList : IVisuStructDialogOutputInfoList
    {
        
        /// <summary>
        /// Null after __init until Set_arrinfo or __MOVE assigns it.
        /// </summary>
        public visuelembase.DialogOutputInfo[] Items;
        
        public long WriteOutputFlags;
        
        public DialogOutputInfoList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Items = null;
            this.WriteOutputFlags = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.DialogOutputInfoList tmp = new visuelembase.DialogOutputInfoList(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.DialogOutputInfoList __tmpo = ((visuelembase.DialogOutputInfoList)(obj));
            // Only the array reference is copied, so the result of __getDeepCopy and this list
            // share the same entries.
            this.Items = __tmpo.Items;
            this.WriteOutputFlags = __tmpo.WriteOutputFlags;
        }
        
        /// <summary>
        /// Both flags are ignored; the result is false in every case.
        /// </summary>
        public virtual bool Reset(bool reinit, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Used by external code to set the field.
        /// </summary>
        public void Set_arrinfo(IVisuStructDialogOutputInfo[] arrinfo)
        {
            // The cast succeeds only if the array object was created with DialogOutputInfo or a
            // subclass as its element type. An array created as IVisuStructDialogOutputInfo[]
            // throws InvalidCastException even when every element is a DialogOutputInfo; null
            // passes through.
            this.Items = ((visuelembase.DialogOutputInfo[])(arrinfo));
        }
        
        /// <summary>
        /// Used by external code to get the field.
        /// </summary>
        public IVisuStructDialogOutputInfo[] Get_arrinfo()
        {
            // Returns the held array itself, so callers can change its entries in place.
            return this.Items;
        }
        
        /// <summary>
        /// Used by external code to set the field.
        /// </summary>
        public void Set_dwwriteoutputflags(long dwwriteoutputflags)
        {
            this.WriteOutputFlags = dwwriteoutputflags;
        }
        
        /// <summary>
        /// Used by external code to get the field.
        /// </summary>
        public long Get_dwwriteoutputflags()
        {
            return this.WriteOutputFlags;
        }
    }
}
