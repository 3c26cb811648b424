/*
 * Holds one armed flag for a visualisation element: the context-taking constructor runs Arm, which
 * clears the flag through __init, while __getDeepCopy builds a blank instance and copies the flag
 * in through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class ArmingElement
    {

        public bool Armed;

        public ArmingElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext global_instance = ((__GlobalContext)GlobalContext);
            // Arm clears Armed through __init; its result is dropped here.
            Arm(false,false,GlobalContext);
        }

        /// <summary>
        /// Leaves Armed at its default of false; __getDeepCopy uses this before copying.
        /// </summary>
        public ArmingElement()
        {
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext global_instance = ((__GlobalContext)GlobalContext);
            Armed = false;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext global_instance = ((__GlobalContext)GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ArmingElement _dc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ArmingElement();
            _dc.__MOVE(this, GlobalContext);
            return _dc;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A non-ArmingElement argument throws InvalidCastException; null throws on the next
            // line.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ArmingElement _src = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ArmingElement)obj;
    
            Armed = _src.Armed;
        }

            
        public virtual bool Arm(
            bool dtl,
            bool baj,
            PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Clears Armed first, so Arm returns false whatever dtl and baj hold.
            __init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
