namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    
    /// <summary>
    /// Element model structure.
    /// </summary>
    public class ElementModel
    {
        /// <summary>
        /// Border width. Default value: 0.0
        /// </summary>
        public float borderWidth;
        
        /// <summary>
        /// Border style. Default value: 0
        /// </summary>
        public short borderStyle;
        
        /// <summary>
        /// Background colour. Default value: 0xFFFF0000
        /// </summary>
        public long extBackColor;
        
        /// <summary>
        /// Default constructor. Same as call to <see cref="__init"/>.
        /// </summary>
        public ElementModel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException unless the context is a __GlobalContext. Construction
            // therefore needs that concrete type.
            __GlobalContext globalContext = ((__GlobalContext)(GlobalContext));
            initFromStack(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Sets all fields of this structure to their default values.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = ((__GlobalContext)(GlobalContext));
            borderWidth = ((float)(0));
            borderStyle = ((short)(0));
            // 4294901760 is 0xFFFF0000. It exceeds int range, so the field and literal are long
            // rather than int.
            extBackColor = ((long)(4294901760));
        }
        
        /// <summary>
        /// Creates a deep copy of this structure.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = ((__GlobalContext)(GlobalContext));
            // The constructor first sets default values. __MOVE then overwrites all three fields,
            // so the copy ends up equal to this instance.
            ElementModel copy = new ElementModel(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Assigns all fields of the other structure to this one.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException if obj is not an ElementModel. A null obj passes the
            // cast and fails on the next line.
            ElementModel other = ((ElementModel)(obj));
            // Converting a float to float keeps the same value.
            borderWidth = System.Convert.ToSingle(other.borderWidth);
            borderStyle = other.borderStyle;
            extBackColor = other.extBackColor;
        }
        
        /// <summary>
        /// Initializes this instance with its default values.
        /// </summary>
        public virtual bool initFromStack(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            // Always returns false after initialising. The constructor ignores this result.
            result = false;
            return result;
        }
    }
}
