/*
 * Supplies the frame selection change input action: callers set a type and up to three optional
 * configurations through the properties, then CreateInputAction builds a
 * FrameSelectionChangeInputAction from them. The action is offered with a name, description, icon
 * and an editing control, and is available under the Always, OnTrue and OnFalse conditions.
 * ProvideDiffNodes turns an existing action into four categories of diff nodes: type, local, step
 * local and global. Each node holds a current value and a lambda that writes a chosen value back
 * into an action. The private converters show enum values as localized text and map that text
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.VisualElem
{
    [TypeGuid("{93D9172B-13C9-4BDB-A583-6601CC4E36C7}")]
    public class FrameSelectionChangeInputActionFactory : IInputActionFactory2, IFrameSelectionChangeInputActionCreator2, IInputActionFactoryProvidingDiffGeneric
    {
        #region IFrameSelectionChangeInputActionCreator2 members
        
        /// <summary>
        /// Only used when at least one configuration is set; CreateInputAction then passes it on,
        /// and the action's constructor casts it to FrameSelectionConfigurationType.
        /// </summary>
        private FrameSelectionType _type;
        /// <summary>
        /// specifies on what the action shall work
        /// </summary>
        public FrameSelectionType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        
        
        /// <summary>
        /// The three configurations are independent. The action copies each non-null one into its
        /// own new object, so later changes to these instances do not reach an action that was
        /// already created.
        /// </summary>
        private ILocalFrameSelectionChange _localConfiguration;
        /// <summary>
        /// the actual configuration for a local frame selection change; null value allowed
        /// </summary>
        public ILocalFrameSelectionChange LocalConfiguration
        {
            get
            {
                return _localConfiguration;
            }
            set
            {
                _localConfiguration = value;
            }
        }
        
        
        private IGlobalFrameSelectionChange _globalConfiguration;
        /// <summary>
        /// the actual configuration for a global frame selection change; null value allowed
        /// </summary>
        public IGlobalFrameSelectionChange GlobalConfiguration
        {
            get
            {
                return _globalConfiguration;
            }
            set
            {
                _globalConfiguration = value;
            }
        }
        
        
        private IStepLocalFrameSelectionChange _stepLocalConfiguration;
        /// <summary>
        /// the actual configuration for a step local frame selection change; null value allowed
        /// </summary>
        public IStepLocalFrameSelectionChange StepLocalConfiguration
        {
            get
            {
                return _stepLocalConfiguration;
            }
            set
            {
                _stepLocalConfiguration = value;
            }
        }
        
        #endregion

        #region IInputAssistantPlugin member

        /// <summary>
        /// Tests, if the event on the given visual element can be executed.
        /// </summary>
        /// <param name="elem">visual element</param>
        /// <param name="stEvent">name of the event</param>
        /// <returns>true, if the execution is possible</returns>
        public bool IsAvailable(IVisualElem elem, string stEvent)
        {
            // This overload ignores the element and event and always reports the action as
            // available; the overload that also takes a condition is the one that filters.
            return true;
        }


        public Icon LargeIcon
        {
            get
            {
                // The same icon is used for both sizes.
                return SmallIcon;
            }
        }
        /// <summary>
        /// Provides a small icon.
        /// </summary>
        public Icon SmallIcon
        {
            get
            {
                // The icon is looked up as an embedded resource relative to this type's assembly.
                return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.VisualElem.Resources.ExecuteSmall.ico");
            }
        }

        /// <summary>
        /// The description of the action.
        /// </summary>
        public string Description
        {
            get
            {
                return Strings.FrameSelectionInput_Description;
            }
        }
        
        /// <summary>
        /// The name of the action.
        /// </summary>
        public string Name
        {
            get
            {
                return Strings.FrameSelectionInput_Name;
            }
        }
        
        /// <summary>
        /// Category, where this entry shall be listed
        /// </summary>
        public string Category
        {
            get
            {
                // An empty category name, so the action is not grouped under any category.
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Creates a control.
        /// </summary>
        /// <returns>an UserControl</returns>
        public Control CreateControl()
        {
            // A new control is created on every call, so callers own the returned instance.
            return new FrameSelectionControl();
        }
        
        #endregion

        #region IInputActionFactory members

        /// <summary>
        /// Creates a new input action.
        /// </summary>
        /// <returns>IInputAction</returns>
        public IInputAction CreateInputAction ()
        {
            // Example: only _globalConfiguration is set. The action then gets _type and a copy of
            // the global settings, keeps its default local info, and has no step local info. When
            // all three are null, the parameterless constructor is used and _type is ignored.
            if (_localConfiguration != null || _globalConfiguration != null || _stepLocalConfiguration != null)
                return new FrameSelectionChangeInputAction(_type, _localConfiguration, _globalConfiguration, _stepLocalConfiguration);
            return new FrameSelectionChangeInputAction();
        }
        
        public bool IsAvailable(IVisualElem elem, InputActionCondition condition, string stEvent)
        {
            // Always, OnTrue and OnFalse allow the action. OnRisingEdge and any other condition do
            // not.
            switch (condition)
            {
                case InputActionCondition.Always:
                    return true;
                case InputActionCondition.OnTrue:
                    return true;
                case InputActionCondition.OnFalse:
                    return true;
                case InputActionCondition.OnRisingEdge:
                    return false;
                default:
                    return false;
            }
        }
        public Type GetActionType()
        {
            // This must stay the type that CreateInputAction returns, because ProvideDiffNodes
            // casts every action it receives to it.
            return typeof(FrameSelectionChangeInputAction);
        }
        #endregion
        
        public IEnumerable<IDiffGenericNode> ProvideDiffNodes(IDiffGenericContentProviderBase provider, IDiffGenericSnippetContext ctx, IInputAction action)
        {
            // This is an iterator method, so these argument checks and their exceptions run only
            // when enumeration starts, not when the method is called. A null argument gives
            // ArgumentNullException; a wrong runtime type gives InvalidOperationException.
            if (provider == null)
                throw new ArgumentNullException("provider");
            InputActionsDiffSnippetProviderBase localProvider = provider as InputActionsDiffSnippetProviderBase;
            if (localProvider == null)
                throw new InvalidOperationException("Instance of InputActionsDiffSnippetProviderBase necessary");
            
            if (action == null)
                throw new ArgumentNullException("action");
            var fscia = action as FrameSelectionChangeInputAction;
            if (fscia == null)
                throw new InvalidOperationException("Instance of FrameSelectionChangeInputAction expected");
            
            InputActionCategoryNode category = new InputActionCategoryNode(localProvider, Strings.Type);
            // The type is shown as localized text, so the setter must convert the chosen string
            // back. Example: Globally is shown as Strings.ChangeFrameGlobally, and that text maps
            // back to Globally.
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, FSType2LocalizedText(fscia.Type), (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).Type = LocalizedText2FSType((string)value)));
            yield return category;
            
            // Read without a null check, because the action creates this object when it is
            // constructed and its constructor only replaces it with another new instance.
            var localConfiguration = fscia.SelectedFrameInfo;
            category = new InputActionCategoryNode(localProvider, Strings.ChangeFrameVisuSelectionLocally);
            // Each setter casts the boxed value to the property's type (Guid, int, enum or
            // string), so the diff framework must supply values of the same type as the value
            // shown here.
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, localConfiguration.FrameElement, (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).SelectedFrameInfo.FrameElement = (Guid)value));
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, localConfiguration.SelectedIndex, (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).SelectedFrameInfo.SelectedIndex = (int)value));
            yield return category;
            
            // This one can be null: the action leaves it unset unless a step local configuration
            // was given.
            var stepLocalConfiguration = fscia.SelectedStepFrameInfo;
            category = new InputActionCategoryNode(localProvider, Strings.ChangeFrameVisuStepSelectionLocally);
            // When there is no step local info, Guid.Empty and Nothing are shown in its place.
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, stepLocalConfiguration != null ? stepLocalConfiguration.FrameElement : Guid.Empty, (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).SelectedStepFrameInfo.FrameElement = (Guid)value));
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, stepLocalConfiguration != null ? stepLocalConfiguration.SelectedAction : EStepLocalFrameSelectionAction.Nothing, (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).SelectedStepFrameInfo.SelectedAction = (EStepLocalFrameSelectionAction)value));
            yield return category;
            
            var globalConfiguration = fscia.GlobalFrameSelection;
            category = new InputActionCategoryNode(localProvider, Strings.ChangeFrameVisuSelectionGlobally);
            // The global type decides which of the two assign strings is used as the target when
            // ST code is generated. Both strings are still listed here so that either one can be
            // compared.
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, GAType2LocalizedText(globalConfiguration.Type), (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).GlobalFrameSelection.Type = LocalizedText2GAType((string)value)));
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, globalConfiguration.AssignDirectly, (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).GlobalFrameSelection.AssignDirectly = (string)value));
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, globalConfiguration.AssignExpression, (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).GlobalFrameSelection.AssignExpression = (string)value));
            category.AddChild(new InputActionSimpleValueAssignmentNode(localProvider, ctx, globalConfiguration.IndexExpression, (actToModify, value) => ((FrameSelectionChangeInputAction)actToModify).GlobalFrameSelection.IndexExpression = (string)value));
            // The four categories are always yielded in the same order: type, local, step local,
            // global.
            yield return category;
        }
        /// <summary>
        /// Maps the three known values to localized strings. Any other value falls back to its enum
        /// name, which LocalizedText2FSType can parse back.
        /// </summary>
        private static string FSType2LocalizedText(FrameSelectionConfigurationType type)
        {
            switch (type) {
                case FrameSelectionConfigurationType.Locally:
                    return Strings.ChangeFrameLocally;
                case FrameSelectionConfigurationType.StepLocally:
                    return Strings.ChangeFrameStepLocally;
                case FrameSelectionConfigurationType.Globally:
                    return Strings.ChangeFrameGlobally;
                default:
                    return type.ToString();
            }
        }
        /// <summary>
        /// The localized strings are checked before any enum names, so a localized text that
        /// matches one of them maps to that value first.
        /// </summary>
        private static FrameSelectionConfigurationType LocalizedText2FSType(string localizedText)
        {
            if (localizedText == Strings.ChangeFrameLocally)
                return FrameSelectionConfigurationType.Locally;
            else if (localizedText == Strings.ChangeFrameStepLocally)
                return FrameSelectionConfigurationType.StepLocally;
            else if (localizedText == Strings.ChangeFrameGlobally)
                return FrameSelectionConfigurationType.Globally;
            // Enum.Parse is case-sensitive here and throws ArgumentException if the text is
            // neither one of the localized strings nor an enum name.
            return (FrameSelectionConfigurationType)Enum.Parse(typeof(FrameSelectionConfigurationType), localizedText);
        }
        /// <summary>
        /// Same scheme as FSType2LocalizedText, but for the global assign type: Directly and
        /// Expression get localized strings, and any other value uses its enum name.
        /// </summary>
        private static string GAType2LocalizedText(GlobalAssignType type)
        {
            switch (type) {
                case GlobalAssignType.Directly:
                    return Strings.ChangeFrameGloballyDirectly;
                case GlobalAssignType.Expression:
                    return Strings.ChangeFrameGloballyExpression;
                default:
                    return type.ToString();
            }
        }
        private static GlobalAssignType LocalizedText2GAType(string localizedText)
        {
            if (localizedText == Strings.ChangeFrameGloballyDirectly)
                return GlobalAssignType.Directly;
            else if (localizedText == Strings.ChangeFrameGloballyExpression)
                return GlobalAssignType.Expression;
            // Falls back to the enum name, as LocalizedText2FSType does, and throws
            // ArgumentException for unknown text.
            return (GlobalAssignType)Enum.Parse(typeof(GlobalAssignType), localizedText);
        }
    }
}
