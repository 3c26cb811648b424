/*
 * Builds the declaration caption and the variables table for a signature or property of a library,
 * and turns clicks on linked parts of them into navigation. Initialize asks the language-model
 * utilities for declaration tokens. For signatures it also builds an InputsOutputsTreeTableModel,
 * and in both cases it stores the library path and scope signature that later clicks need.
 * ConvertTokens maps the tokens to clickable attributed strings, either for the caption, where the
 * controller itself is the content provider, or for table cells through
 * LinkLabelControlContentProvider. Every click ends in LinkLabelClicked, which either navigates
 * straight to a known signature or resolves an expression in a precompile scope built from the
 * stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Application;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.LibManEditor.InputsOutputsView
{
    #region helper classes

    /// <summary>
    /// Link token that carries the signature to jump to; LinkLabelClicked navigates to it directly,
    /// without any scope lookup.
    /// </summary>
    internal class SignatureAttributedString : PELTELOR.ElreVia.Controls.Controls.AttributedString
    {
        internal SignatureAttributedString(ISignature sign, string stTextualRepresentation)
            : base(stTextualRepresentation, true)
        {
            Signature = sign;
        }

        internal ISignature Signature { get; private set; }
    }

    /// <summary>
    /// Supplies the tokens for one table cell and forwards its clicks to the controller, so cells
    /// and the caption share one click path.
    /// </summary>
    internal class LinkLabelControlContentProvider : PELTELOR.ElreVia.Controls.Controls.ILinkLabelControlContentProvider
    {
        private InputsOutputsController _controller;
        private IEnumerable<PELTELOR.ElreVia.Controls.Controls.AttributedString> _tokens;

        internal LinkLabelControlContentProvider(InputsOutputsController controller, IEnumerable<LanguageModelUtilities.IAttributedString> tokens)
        {
            _controller = controller;
            // ConvertTokens is an iterator, so the conversion, including its primary-project and
            // navigator checks, runs each time the tokens are enumerated, not here.
            _tokens = controller.ConvertTokens(tokens);

            // A cell counts as editable when at least one token can be followed, that is an
            // expression or a user-defined type; a cell holding only plain text stays read-only.
            LanguageModelUtilities.IAttributedString editableToken = tokens.Where
                (typeDeclToken => typeDeclToken is LanguageModelUtilities.IExpressionAttributedString ||
                typeDeclToken is LanguageModelUtilities.IUserdefTypeAttributedString).FirstOrDefault();

            Editable = editableToken != null;
        }

        /// <summary>
        /// Builds the inherited-from cell: one link to the base signature when the variable is
        /// inherited, otherwise a single empty normal string so the cell still has exactly one
        /// token.
        /// </summary>
        internal LinkLabelControlContentProvider(InputsOutputsController controller, VariableInfo variableInfo)
        {
            _controller = controller;
            List<PELTELOR.ElreVia.Controls.Controls.AttributedString> attributedStrings = new List<PELTELOR.ElreVia.Controls.Controls.AttributedString>();

            string stInheritedFrom = variableInfo.InheritedFrom;
            bool bInheritedFrom = !string.IsNullOrEmpty(stInheritedFrom);
            if (bInheritedFrom)
            {
                attributedStrings.Add(new SignatureAttributedString(variableInfo.InheritedFromSignature, stInheritedFrom));
            }
            else
            {
                attributedStrings.Add(PELTELOR.ElreVia.Controls.Controls.AttributedString.CreateNormalString(string.Empty));
            }

            _tokens = attributedStrings;

            Editable = bInheritedFrom;
        }

        internal bool Editable { get; private set; }

        #region ILinkLabelControlContentProvider Members

        public IEnumerable<PELTELOR.ElreVia.Controls.Controls.AttributedString> GetStringTokens()
        {
            return _tokens;
        }

        public void LinkLabelClicked(PELTELOR.ElreVia.Controls.Controls.AttributedString attributedString)
        {
            _controller.LinkLabelClicked(attributedString);
        }

        #endregion ILinkLabelControlContentProvider Members
    }

    /// <summary>
    /// Link token for an expression; its text is the expression's ToString, and a click resolves
    /// the expression in a precompile scope.
    /// </summary>
    [DebuggerDisplay("({Text}, {Expression}")]
    public class ExpressionAttributedString : PELTELOR.ElreVia.Controls.Controls.AttributedString
    {
        internal IExpression Expression { get; private set; }
        
        internal ExpressionAttributedString(IExpression expression, bool bAvailable)
            : base(expression.ToString(), true, bAvailable)
        {
            Expression = expression;
        }
    }

    /// <summary>
    /// Link token for a user-defined type; a click first tries the type's own signature and falls
    /// back to its name expression.
    /// </summary>
    [DebuggerDisplay("({Text}, {UserdefType}")]
    public class UserdefTypeAttributedString : PELTELOR.ElreVia.Controls.Controls.AttributedString
    {
        internal IUserdefType UserdefType { get; private set; }

        internal UserdefTypeAttributedString(IUserdefType userdefType, string stTypeName, bool bAvailable)
            : base(stTypeName, true, bAvailable)
        {
            UserdefType = userdefType;
        }
    }

    #endregion helper classes

    internal sealed class InputsOutputsController : IInputsOutputsViewListener, PELTELOR.ElreVia.Controls.Controls.ILinkLabelControlContentProvider
    {
        private const Operator POUTYPE_SCOPE = (Operator)109;
        private const SignatureFlag SIGNATUREFLAG_ENUM = (SignatureFlag)2L;

        private IInputsOutputsModelListener _inputsOutputsModelListener;
        private INavigator _navigator;
        private InputsOutputsTreeTableModel _inputsOutputsTreeTableModel;
        private IEnumerable<PELTELOR.ElreVia.Controls.Controls.AttributedString> _captionTokens;
        /// <summary>
        /// Both values are set by Initialize and are required by LinkLabelClicked to build a
        /// precompile scope; until they are set, expression clicks do nothing.
        /// </summary>
        private string _stLibraryPath;
        private ISignature _signatureForCreatingScope;

        internal InputsOutputsController(IInputsOutputsModelListener inputsOutputsModelListener)
        {
            _inputsOutputsModelListener = inputsOutputsModelListener;
        }

        #region IInputsOutputsViewListener Members

        /// <summary>
        /// Precondition: signOrPropInfo must carry a Signature or a PropertyInfo. A Signature wins
        /// when both are set, and when neither is set an ArgumentNullException is thrown.
        /// </summary>
        public void Initialize(SignatureOrPropertyInfo signOrPropInfo, string variableToSelect, Guid appGuid, out Control variableControlToFocus)
        {
            if (null == signOrPropInfo)
            {
                throw new ArgumentNullException("signOrPropInfo");
            }

            // The hint is hidden first; only the signature overload of Initialize may show it
            // again, and only for qualified_only signatures.
            _inputsOutputsModelListener.SetVisible(EEditorPosition.Hint, false);

            _stLibraryPath = signOrPropInfo.LibraryPath;
            _signatureForCreatingScope = signOrPropInfo.SignatureForCreatingScope;

            LanguageModelUtilities.IPreCompileUtilities11 utils = APEnvironment.LanguageModelUtilities.PreCompileUtils as LanguageModelUtilities.IPreCompileUtilities11;
            ILMPreCompileSet preCompileSet = Common.GetLibraryContext(_stLibraryPath) as ILMPreCompileSet;

            IEnumerable<LanguageModelUtilities.IAttributedString> tokens = null;
            if (signOrPropInfo.Signature != null)
            {
                tokens = Initialize(utils, preCompileSet, signOrPropInfo.Signature, appGuid);
            }
            else if (signOrPropInfo.PropertyInfo != null)
            {
                tokens = Initialize(utils, preCompileSet, signOrPropInfo.PropertyInfo);
            }
            else
            {
                throw new ArgumentNullException("signOrPropInfo");
            }
            // _captionTokens holds a deferred sequence; SetCaption hands this controller to the
            // listener, which reads the tokens through GetStringTokens.
            _captionTokens = ConvertTokens(tokens);
            _inputsOutputsModelListener.SetCaption(this);

            variableControlToFocus = null;
            // Only root-level rows under the sentinel are searched, matched by OrgName ignoring
            // case, so "xStart" finds a variable named XSTART. A match whose FocusNode returns
            // null does not stop the loop, so a later match can still get focus. The search is
            // skipped while no table model exists, which is the case until a signature has been
            // initialized.
            if (variableToSelect != null && _inputsOutputsTreeTableModel != null)
            {
                for (int i = 0; i < _inputsOutputsTreeTableModel.Sentinel.ChildCount; i++)
                {
                    InputsOutputsTreeTableNode node = _inputsOutputsTreeTableModel.Sentinel.GetChild(i) as InputsOutputsTreeTableNode;
                    VariableInfo varInfo = node?.VariableInfo;
                    if (varInfo != null && string.Equals(varInfo.Variable.OrgName, variableToSelect, StringComparison.OrdinalIgnoreCase))
                    {
                        variableControlToFocus = _inputsOutputsModelListener.FocusNode(node);
                        if (variableControlToFocus != null)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write-only. While this is null, ConvertTokens yields only plain strings, so links appear
        /// only if a navigator is set before the tokens are enumerated.
        /// </summary>
        public INavigator Navigator
        {
            set
            {
                _navigator = value;
            }
        }

        #endregion IInputsOutputsViewListener Members

        #region ILinkLabelControlContentProvider Members

        public IEnumerable<PELTELOR.ElreVia.Controls.Controls.AttributedString> GetStringTokens()
        {
            return _captionTokens;
        }

        /// <summary>
        /// Plain strings leave expr null and nothing happens. Signature tokens navigate directly.
        /// User-defined types navigate directly when their precompile ID maps to a signature;
        /// otherwise they fall through and their name expression is resolved the same way an
        /// expression token is.
        /// </summary>
        public void LinkLabelClicked(PELTELOR.ElreVia.Controls.Controls.AttributedString attributedString)
        {
            IExpression expr = null;
            ExpressionAttributedString exprAttrString = attributedString as ExpressionAttributedString;
            UserdefTypeAttributedString userdefStringAttrString = attributedString as UserdefTypeAttributedString;
            SignatureAttributedString sigasAttrString = attributedString as SignatureAttributedString;
            if (exprAttrString != null)
            {
                expr = exprAttrString.Expression;
            }
            else if (userdefStringAttrString != null)
            {
                IUserdefType2 userdefType = userdefStringAttrString.UserdefType as IUserdefType2;
                if (null == userdefType)
                {
                    // this cannot happen
                    APEnvironment.MessageService.Error(string.Format(Strings.UnableToFind, attributedString.Text), "UnableToFind");
                    return;
                }
                expr = userdefType.NameExpression;

                ISignature sig = APEnvironment.LMServiceProvider.PreCompileService.GetSignatureForPrecompileID(userdefType.SignatureId);
                if (sig != null)
                {
                    _navigator?.NavigateTo(sig);
                    return;
                }
            }
            else if (sigasAttrString != null)
            {
                _navigator?.NavigateTo(sigasAttrString.Signature);
                return;
            }

            // Resolution needs the library path and scope signature stored by Initialize. A scope
            // is created on each click from the library context and the scope signature's
            // ObjectGuid, and a failed global lookup shows an UnableToFind error instead of
            // navigating.
            if (!string.IsNullOrEmpty(_stLibraryPath) && null != _signatureForCreatingScope &&
                expr != null)
            {
                ILMPreCompileSet preCompileSet = Common.GetLibraryContext(_stLibraryPath) as ILMPreCompileSet;
                IPrecompileScope2 precompileScope = APEnvironment.LMServiceProvider.PreCompileService.CreatePrecompileScope(preCompileSet, _signatureForCreatingScope.ObjectGuid) as IPrecompileScope2;
                ISignature expressionSignature = precompileScope.FindSignatureGlobal(expr);

                if (null == expressionSignature)
                {
                    APEnvironment.MessageService.Error(string.Format(Strings.UnableToFind, expr.ToString()), "UnableToFind");
                    return;
                }

                _navigator?.NavigateTo(expressionSignature);
            }
        }

        #endregion ILinkLabelControlContentProvider Members

        #region internal Methods

        /// <summary>
        /// Maps language-model tokens to display tokens. Plain text becomes a normal string, and so
        /// does every token while no navigator is set. Expressions and user-defined types become
        /// link tokens that keep their availability, and tokens of any other kind yield nothing.
        /// </summary>
        internal IEnumerable<PELTELOR.ElreVia.Controls.Controls.AttributedString> ConvertTokens(IEnumerable<LanguageModelUtilities.IAttributedString> declTokens)
        {
            // Don't initialize unhandled types if all projects are closed.
            if (APEnvironment.Engine.Projects.PrimaryProject == null)
                yield break;

            foreach (LanguageModelUtilities.IAttributedString declToken in declTokens)
            {
                LanguageModelUtilities.IExpressionAttributedString exprAttrString = declToken as LanguageModelUtilities.IExpressionAttributedString;
                LanguageModelUtilities.IUserdefTypeAttributedString userdefStringAttrString = declToken as LanguageModelUtilities.IUserdefTypeAttributedString;

                if (declToken is LanguageModelUtilities.IPlainTextAttributedString || null == _navigator)
                {
                    yield return PELTELOR.ElreVia.Controls.Controls.AttributedString.CreateNormalString(declToken.Text);
                }
                else if (exprAttrString != null)
                {
                    yield return new ExpressionAttributedString(exprAttrString.Expression, exprAttrString.Available);
                }
                else if (userdefStringAttrString != null)
                {
                    yield return new UserdefTypeAttributedString(userdefStringAttrString.UserdefType, declToken.Text, userdefStringAttrString.Available);
                }
            }
        }

        /// <summary>
        /// Gets the declaration tokens, installs a fresh table model for the signature in the
        /// listener, and decides the hint. Only signatures with the qualified_only attribute touch
        /// the hint. It becomes visible only when POUType equals POUTYPE_SCOPE, with the enum text
        /// if SIGNATUREFLAG_ENUM is set and the GVL text otherwise; for any other POU type it stays
        /// hidden and its text is set to null.
        /// </summary>
        private IEnumerable<LanguageModelUtilities.IAttributedString> Initialize(LanguageModelUtilities.IPreCompileUtilities11 utils, ILMPreCompileSet preCompileSet, ISignature signature, Guid appGuid)
        {
            IEnumerable<LanguageModelUtilities.IAttributedString> declarationTokens = utils.GetSignatureDeclarationTokens(signature, appGuid, preCompileSet, _signatureForCreatingScope);

            _inputsOutputsTreeTableModel = new InputsOutputsTreeTableModel(this, signature, appGuid, preCompileSet, utils);
            _inputsOutputsModelListener.SetTableModel(_inputsOutputsTreeTableModel);
            if (signature.HasAttribute("qualified_only"))
            {
                bool bVisible = false;
                string stHint = null;
                if (signature.POUType == POUTYPE_SCOPE)
                {
                    bVisible = true;
                    if (signature.GetFlag(SIGNATUREFLAG_ENUM))
                        stHint = Strings.QualifiedOnlyHintEnum;
                    else
                        stHint = Strings.QualifiedOnlyHintGVL;
                }

                _inputsOutputsModelListener.SetVisible(EEditorPosition.Hint, bVisible);
                _inputsOutputsModelListener.SetHint(stHint);
            }

            return declarationTokens;
        }

        /// <summary>
        /// Property path: the tokens come from the variable, getter and setter, and
        /// _inputsOutputsTreeTableModel is left unchanged because no table model is created here.
        /// </summary>
        private IEnumerable<LanguageModelUtilities.IAttributedString> Initialize(LanguageModelUtilities.IPreCompileUtilities11 utils, ILMPreCompileSet preCompileSet, PropertyInfo propertyInfo)
        {
            Debug.Assert(propertyInfo != null);
            var declarationTokens = utils.GetPropertyDeclarationTokens(propertyInfo.Variable, propertyInfo.Getter, propertyInfo.Setter, preCompileSet, _signatureForCreatingScope);

            return declarationTokens;
        }

        #endregion internal Methods

    }
}
