namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
    /// <summary>UD::Rou (00001:STRUCT)</summary>
    public class Rou
    {
        /// <summary>CONST::Bottom::(keep global)</summary>
        public const short Rov = ((short)(0));
        /// <summary>CONST::Inside::(keep global)</summary>
        public const short iq = ((short)(1));
        /// <summary>CONST::Top::(keep global)</summary>
        public const short Ntz = ((short)(2));
    }
}
