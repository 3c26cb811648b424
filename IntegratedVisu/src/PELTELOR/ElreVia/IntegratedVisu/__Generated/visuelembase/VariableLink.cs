/*
 * Ties an OnlineVariableValue to a named variable held by an IVariableOwner, so values are read
 * and written through that owner. SetVariable must supply the name and owner before GetValue,
 * SetValue or GetChecksum is used. Each of these calls Owner, and __init leaves it null. Values
 * cross as double at the owner and as float here.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class VariableLink : OnlineVariableValue, PELTELOR.ElreVia.ConvertedIECCode.IVariableUser
    
    {
        
        public string VariableName2;
        
        public PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner Owner;
        
        public VariableLink( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// The base state is set up first and the link is cleared afterwards, so a Reset also drops
        /// any owner set earlier.
        /// </summary>
        public override void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.VariableName2 = "";
            this.Owner = null;
        }
        
        public override object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            VariableLink s = 
                new VariableLink(GlobalContext);
            s.__MOVE(this, GlobalContext);
            return s;
        }
        
        /// <summary>
        /// Copies the inherited fields along with the link. Owner is copied as a reference, so a
        /// copy talks to the same owner as the original.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VariableLink __soTypeCast;
            __soTypeCast = ((VariableLink)(obj));
            this.Forced = __soTypeCast.Forced;
            this.RawValue = __soTypeCast.RawValue;
            this.Variable = __soTypeCast.Variable;
            this.VariableName = __soTypeCast.VariableName;
            this.Element = __soTypeCast.Element;
            this.VariableName2 = __soTypeCast.VariableName2;
            this.Owner = __soTypeCast.Owner;
        }
        
        public override bool Reset(bool retain, bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool retVal = false;
            return retVal;
        }
        
        public override void Commit( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Widens the float to double and writes it under VariableName2; with Owner still null this
        /// throws NullReferenceException.
        /// </summary>
        public override void SetValue(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.Owner.WriteValueAsDouble(this.VariableName2, ((double)(((double)(value)))), GlobalContext);
        }
        
        public virtual void SetVariable(string variableName, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner owner, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.VariableName2 = variableName;
            this.Owner = owner;
        }
        
        /// <summary>
        /// Converts the owner's current value to an unsigned 32-bit integer and keeps the low 32
        /// bits. Values that convert to the same integer give the same checksum, and every call
        /// reads the owner again.
        /// </summary>
        public override long GetChecksum( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long retVal = 0;
            retVal = (((long)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_UDINT(this.GetValue(GlobalContext)))) & 4294967295);
            return retVal;
        }
        
        /// <summary>
        /// Reads the owner's double and narrows it to float, so digits beyond float precision are
        /// lost.
        /// </summary>
        public override float GetValue( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float retVal = 0;
            retVal = ((float)(((float)(this.Owner.GetValueAsDouble(this.VariableName2, GlobalContext)))));
            return retVal;
        }
    }
}
