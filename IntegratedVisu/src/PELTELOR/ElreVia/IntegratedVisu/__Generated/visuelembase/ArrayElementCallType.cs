/*
 * Named short codes for call types: None is 0, Initialize is 1, and Operation2 to Operation10 have
 * the number in their name as value.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class ArrayElementCallType
    {
        public const   short None = 0;
                       /// <summary>
                       /// Each code is a distinct value from 0 to 10; for example, Operation7
                       /// equals 7.
                       /// </summary>
                       public const   short Initialize = 1;
                       public const   short Operation2 = 2;
                       public const   short Operation3 = 3;
                       public const   short Operation4 = 4;
                       public const   short Operation5 = 5;
                       public const   short Operation6 = 6;
                       public const   short Operation7 = 7;
                       public const   short Operation8 = 8;
                       public const   short Operation9 = 9;
                       public const   short Operation10 = 10;
    }
}
