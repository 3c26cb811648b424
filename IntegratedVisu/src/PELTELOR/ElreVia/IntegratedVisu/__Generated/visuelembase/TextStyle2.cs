/*
 * Named short constants for text style and alignment choices, numbered one apart from Normal at 0
 * to Newline at 10, with no separate count or limit entry.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class TextStyle2 {
        
        public const short Normal = 0;
        
        public const short Bold = 1;
        
        public const short Italic = 2;
        
        public const short Underline = 3;
        
        public const short Center = 4;
        
        public const short Left = 5;
        
        public const short Right = 6;
        
        public const short Justify = 7;
        
        public const short Indent = 8;
        
        public const short Tab = 9;
        
        public const short Newline = 10;
    }
}
