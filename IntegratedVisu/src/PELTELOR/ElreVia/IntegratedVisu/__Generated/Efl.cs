using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	/// <summary>TextId enumeration</summary>
	public class Efl
	{
		/// <summary>CONST::NoTextID::(keep global)</summary>
		public const long aic = ((long)(0));
		/// <summary>CONST::IDS_NATIVECOMPONENTS_ELEMENT::(keep global)</summary>
		public const long ajg = ((long)(1));
		/// <summary>CONST::IDS_ELEMENT_BUTTON::(keep global)</summary>
		public const long aie = ((long)(2));
		/// <summary>CONST::IDS_ELEMENT_CHECKBOX::(keep global)</summary>
		public const long aif = ((long)(3));
		/// <summary>CONST::IDS_ELEMENT_COMBOBOX::(keep global)</summary>
		public const long aih = ((long)(4));
		/// <summary>CONST::IDS_ELEMENT_EDITBOX::(keep global)</summary>
		public const long aje = ((long)(5));
		/// <summary>CONST::TextID_Element_Editbox_Password::(keep global)</summary>
		public const long aiq = ((long)(6));
		/// <summary>CONST::IDS_ELEMENT_GROUPBOX::(keep global)</summary>
		public const long aid = ((long)(7));
		/// <summary>CONST::IDS_ELEMENT_LISTBOX::(keep global)</summary>
		public const long aig = ((long)(8));
		/// <summary>CONST::IDS_ELEMENT_PROGRESS::(keep global)</summary>
		public const long ajc = ((long)(9));
		/// <summary>CONST::TextID_Element_Progress_Orientation_Top::(keep global)</summary>
		public const long air = ((long)(10));
		/// <summary>CONST::TextID_Element_Progress_Orientation_Bottom::(keep global)</summary>
		public const long ais = ((long)(11));
		/// <summary>CONST::TextID_Element_Progress_Orientation_Left::(keep global)</summary>
		public const long ait = ((long)(12));
		/// <summary>CONST::TextID_Element_Progress_Orientation_Right::(keep global)</summary>
		public const long ajd = ((long)(13));
		/// <summary>CONST::IDS_ELEMENT_RADIOBUTTON::(keep global)</summary>
		public const long aii = ((long)(14));
		/// <summary>CONST::IDS_ELEMENT_RECTANGLE::(keep global)</summary>
		public const long aiy = ((long)(15));
		/// <summary>CONST::IDS_ELEMENT_SCROLLBAR::(keep global)</summary>
		public const long aik = ((long)(16));
		/// <summary>CONST::TextID_Element_Scrollbar_Orientation_Left::(keep global)</summary>
		public const long ajh = ((long)(17));
		/// <summary>CONST::TextID_Element_Scrollbar_Orientation_Right::(keep global)</summary>
		public const long aij = ((long)(18));
		/// <summary>CONST::TextID_Element_Scrollbar_Orientation_Up::(keep global)</summary>
		public const long aiu = ((long)(19));
		/// <summary>CONST::TextID_Element_Scrollbar_Orientation_Down::(keep global)</summary>
		public const long Efm = ((long)(20));
		/// <summary>CONST::IDS_ELEMENT_SLIDER::(keep global)</summary>
		public const long Efn = ((long)(21));
		/// <summary>CONST::TextID_Element_Slider_Range_Horizontal::(keep global)</summary>
		public const long aip = ((long)(22));
		/// <summary>CONST::TextID_Element_Slider_Range_Vertical::(keep global)</summary>
		public const long Efo = ((long)(23));
		/// <summary>CONST::IDS_ELEMENT_RICHTEXT::(keep global)</summary>
		public const long aja = ((long)(24));
		/// <summary>CONST::IDS_ELEMENT_RICHEDITOR::(keep global)</summary>
		public const long aim = ((long)(25));
		/// <summary>CONST::IDS_ELEMENT_RICHEDIT_LEFT::(keep global)</summary>
		public const long ail = ((long)(26));
		/// <summary>CONST::IDS_ELEMENT_RICHEDIT_CENTER::(keep global)</summary>
		public const long Efp = ((long)(27));
		/// <summary>CONST::IDS_ELEMENT_RICHEDIT_RIGHT::(keep global)</summary>
		public const long ain = ((long)(28));
		/// <summary>CONST::TextID_Element_RichEdit_TextAligment_Bottom::(keep global)</summary>
		public const long ajf = ((long)(29));
		/// <summary>CONST::TextID_Element_RichEdit_TextEditability_TextNotEditable::(keep global)</summary>
		public const long Efq = ((long)(30));
		/// <summary>CONST::TextID_Element_RichEdit_TextEditability_TextEditable::(keep global)</summary>
		public const long Efr = ((long)(31));
		/// <summary>CONST::TextID_Element_RichEdit_TextSelectable_TextNotSelectable::(keep global)</summary>
		public const long Efs = ((long)(32));
		/// <summary>CONST::TextID_Element_RichEdit_TextSelectable_TextSelectable::(keep global)</summary>
		public const long Eft = ((long)(33));
		/// <summary>CONST::TextID_Element_RichEdit_TextInputValidation_Everychange::(keep global)</summary>
		public const long Efu = ((long)(34));
		/// <summary>CONST::TextID_Element_RichEdit_Inpval_ChangeReason_Input::(keep global)</summary>
		public const long Efv = ((long)(35));
		/// <summary>CONST::TextID_Element_RichEdit_Inpval_ChangeReason_Apply::(keep global)</summary>
		public const long Efw = ((long)(36));
		/// <summary>CONST::TextID_Element_Progress_Context::(keep global)</summary>
		public const long bpp = ((long)(37));
		/// <summary>CONST::IDS_ELEMENT_VERTICALVALUE::(keep global)</summary>
		public const long Efx = ((long)(38));
	}

}
