/*
 * Declares two text-editor contracts with no method bodies. ITextEditor edits content through the
 * caret, selection, insertion and a length limit, and ITextEditorState reports copy and paste
 * outcomes and reads or moves the caret.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {
public interface ITextEditor {
	void SetCaret(short position, IGlobalContext GlobalContext);
	object GetCurrentText(LongWrapper length, IGlobalContext GlobalContext);
	void InsertText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, long length, short position, IGlobalContext GlobalContext);
	void SetSelection(short length, IGlobalContext GlobalContext);
	void SetMaxLength(long maxLength, IGlobalContext GlobalContext);
}
public interface ITextEditorState {
	bool TryCopy(BoolWrapper result, IGlobalContext GlobalContext);
	bool TryPaste(BoolWrapper result, IGlobalContext GlobalContext);
	/// <summary>
	/// Caret positions here are long, while ITextEditor.SetCaret takes a short.
	/// </summary>
	long GetCaretPosition(IGlobalContext GlobalContext);
	void SetCaretPosition(long position, IGlobalContext GlobalContext);
}
}
