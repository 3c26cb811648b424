/*
 * Names four short codes, 0 through 3, for the cursor modes Default, Active, Inactive and
 * Disabled.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    
    public class CursorMode
    {
        public const short Default = 0;
        public const short Active = 1;
        public const short Inactive = 2;
        public const short Disabled = 3;
    }
}
