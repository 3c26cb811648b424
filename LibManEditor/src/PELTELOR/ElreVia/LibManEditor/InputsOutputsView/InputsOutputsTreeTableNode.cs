/*
 * Supplies one read-only row of a flat tree table describing a single variable. The constructor
 * builds link-label content providers for the type, initial value and inherited-from columns once,
 * and GetValue hands them out by column index. The same method adds an icon picked from the
 * variable's flags to the name and plain text for address and comment. The node never has children
 * or a parent, so the child-related members return empty answers. Row icons are loaded once for
 * the whole type in the static constructor and shared by every instance.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.LibManEditor.InputsOutputsView
{
	/// <summary>
	/// Table model node for the creation of trees. 
	/// </summary>
	internal class InputsOutputsTreeTableNode : ITreeTableNode
    {
		/// <summary>
		/// The controller, signature, precompile set and utilities are only used while building the
		/// column content and are not kept by the node.
		/// </summary>
		public InputsOutputsTreeTableNode(
			InputsOutputsController controller, 
			VariableInfo variableInfo, 
			ISignature signature,
			ILMPreCompileSet preCompileSet,
			IPreCompileUtilities11 utils)
		{
			if (null == variableInfo) throw new ArgumentNullException("variableInfo");
			_variableInfo = variableInfo;
			DetermineTokens(controller, signature, preCompileSet, utils);
		}

		private void DetermineTokens(
			InputsOutputsController controller, 
			ISignature signature, 
			ILMPreCompileSet preCompileSet,
			IPreCompileUtilities11 utils)
		{
			//Typ
			IType type = _variableInfo.Variable.Type;
			IEnumType2 et = _variableInfo.Variable.Type as IEnumType2;
			if (et != null)
				type = et.BaseType; // Enum type is represented by its base type
			// Type tokens are resolved in the context of the precompile set and signature, then
			// wrapped together with the controller in a link-label content provider for the type
			// column.
			System.Collections.Generic.IEnumerable<IAttributedString> tokensType = utils.GetTypeDeclarationTokens(type, preCompileSet, signature);
			_typeDeclaration = new LinkLabelControlContentProvider(controller, tokensType);
			
			//Init-Value 
			System.Collections.Generic.IEnumerable<IAttributedString> tokens = utils.GetExpressionTokens(_variableInfo.Variable.Initial, preCompileSet, signature);
			// Reads the variable's own Initial expression, not VariableInfo.ExpInitialValue, so a
			// value later assigned to that public field does not show up in this column.
			_initValue = new LinkLabelControlContentProvider(controller, tokens);

			//Inherited from
			_inheritedFrom = new LinkLabelControlContentProvider(controller, _variableInfo);
		}
		
		internal VariableInfo VariableInfo
		{
			get { return _variableInfo; }
		}

		public bool HasChildren
		{
			get { 
				return false;
			}
		}

		public int ChildCount
		{
			get { 
				return 0;
			}
		}

		/// <summary>
		/// Runs once before the type is first used; each icon is turned into a bitmap through its
		/// handle so all rows share the same six images.
		/// </summary>
		static InputsOutputsTreeTableNode()
		{
			System.Drawing.Icon iconVarGlobal = ((IEngine)APEnvironment.Engine).ResourceManager.GetIcon(typeof(InputsOutputsTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.VarGlobalSmall.ico");
			System.Drawing.Icon iconVarInOut  = ((IEngine)APEnvironment.Engine).ResourceManager.GetIcon(typeof(InputsOutputsTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.VarInOutSmall.ico");
			System.Drawing.Icon iconVarInput  = ((IEngine)APEnvironment.Engine).ResourceManager.GetIcon(typeof(InputsOutputsTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.VarInputSmall.ico");
			System.Drawing.Icon iconVarOutput = ((IEngine)APEnvironment.Engine).ResourceManager.GetIcon(typeof(InputsOutputsTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.VarOutputSmall.ico");
			System.Drawing.Icon iconVar       = ((IEngine)APEnvironment.Engine).ResourceManager.GetIcon(typeof(InputsOutputsTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.VarSmall.ico");
			System.Drawing.Icon iconVarStat   = ((IEngine)APEnvironment.Engine).ResourceManager.GetIcon(typeof(InputsOutputsTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.VarStatSmall.ico");
			
			s_imageVarGlobal = Bitmap.FromHicon(iconVarGlobal.Handle);
			s_imageVarInOut  = Bitmap.FromHicon(iconVarInOut.Handle);
			s_imageVarInput  = Bitmap.FromHicon(iconVarInput.Handle);
			s_imageVarOutput = Bitmap.FromHicon(iconVarOutput.Handle);
			s_imageVar       = Bitmap.FromHicon(iconVar.Handle);
			s_imageVarStat   = Bitmap.FromHicon(iconVarStat.Handle);
		}

		/// <summary>
		/// Column layout follows the COLIDX constants: 0 name, 1 type, 2 inherited-from, 3 address,
		/// 4 initial value, 5 comment; any other index throws ArgumentOutOfRangeException.
		/// </summary>
		public object GetValue(int nColumnIndex)
		{
			switch(nColumnIndex) {
				case COLIDX_NAME :
					//Bild
					Image imageVar = null;
					// Flags are tested in this priority order, so a variable flagged both Global
					// and Input gets the global icon; the plain variable icon is used only when
					// none of the five flags is set.
					if (_variableInfo.Variable.GetFlag(VarFlag.Global)) 
						imageVar = s_imageVarGlobal;
					else if (_variableInfo.Variable.GetFlag(VarFlag.InputOrOutput)) 
						imageVar = s_imageVarInOut;
					else if (_variableInfo.Variable.GetFlag(VarFlag.Input)) 
						imageVar = s_imageVarInput;
					else if (_variableInfo.Variable.GetFlag(VarFlag.Output)) 
						imageVar = s_imageVarOutput;			
					else if (_variableInfo.Variable.GetFlag(VarFlag.Static)) 
						imageVar = s_imageVarStat;			
					else
						imageVar = s_imageVar;

					return new IconLabelTreeTableViewCellData(imageVar, _variableInfo.Variable.OrgName);
				case COLIDX_TYPE :
					return _typeDeclaration;
				case COLIDX_INHERITEDFROM :
					return _inheritedFrom;
				case COLIDX_ADDRESS :
					// A missing address or comment yields an empty string, so these cells never
					// receive null.
					return _variableInfo.Variable.Address==null ? string.Empty :_variableInfo.Variable.Address.ToString();
				case COLIDX_INITIAL :
					return _initValue;
				case COLIDX_COMMENT :
					return _variableInfo.Variable.Comment==null ? string.Empty : _variableInfo.Variable.Comment;
				default :
					throw new System.ArgumentOutOfRangeException("nColumnIndex");
			}
		}
		/// <summary>
		/// Discards the value, so nothing is written back to the variable through this node.
		/// </summary>
		public void SetValue(int nColumnIndex, object value)
		{}

		/// <summary>
		/// Having no children, the node answers -1 for any index lookup, and GetChild throws for
		/// every index.
		/// </summary>
		public int GetIndex(ITreeTableNode node)
		{ return -1; }
		public void SwapChildren(int nIndex1, int nIndex2)
		{ }

		public ITreeTableNode GetChild (int nIndex)
		{
			throw new System.ArgumentOutOfRangeException("nIndex");
		}

		/// <summary>
		/// Only the three link-label columns can be editable, each deferring to its content
		/// provider; name, address and comment always report false.
		/// </summary>
		public bool IsEditable(int nColumnIndex)
		{
			if (COLIDX_TYPE == nColumnIndex)
				return _typeDeclaration.Editable;
			if (COLIDX_INITIAL == nColumnIndex)
				return _initValue.Editable;
			if (COLIDX_INHERITEDFROM == nColumnIndex)
				return _inheritedFrom.Editable;

			return false;
		}//IsEditable

		public ITreeTableNode Parent
		{
			get { return null; }
		}
		
		private const int COLIDX_NAME = 0;
		private const int COLIDX_TYPE = 1;
		private const int COLIDX_INHERITEDFROM = 2;
		private const int COLIDX_ADDRESS = 3;
		private const int COLIDX_INITIAL = 4;
		private const int COLIDX_COMMENT = 5;

		private VariableInfo _variableInfo;
		private LinkLabelControlContentProvider _typeDeclaration;
		private LinkLabelControlContentProvider _inheritedFrom;
		private LinkLabelControlContentProvider _initValue;
		
		/// <summary>
		/// Filled once by the static constructor and shared by all nodes.
		/// </summary>
		private static readonly Image s_imageVarGlobal;
		private static readonly Image s_imageVarInOut;
		private static readonly Image s_imageVarInput;
		private static readonly Image s_imageVarOutput;
		private static readonly Image s_imageVar;
		private static readonly Image s_imageVarStat;
	}//class InputsOutputsTreeTableNode
}//namespace
