/*
 * Runs a fixed set of constraint checkers over every visual element of a visualization and reports
 * violations through an error handler. One lazily created VisualConstraintChecker owns the checker
 * list. CheckVisualization first initializes each checker with the target providers and the error
 * handler, adding the cache, meta object and active style for IVisualConstraintChecker2. It then
 * walks the flattened element list. Checkers that look only at the element run once per element
 * with a null node, and the others run on every node of the element's design-time type node tree,
 * depth first.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Navigation;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.VisualStyles;

namespace PELTELOR.ElreVia.VisualObject
{
	class VisualConstraintChecker
    {
        private static VisualConstraintChecker _checker;
		/// <summary>
		/// The order of this list is the order in which checkers are initialized and called for
		/// each element and node.
		/// </summary>
		List<IVisualConstraintChecker> _checkerList = new List<IVisualConstraintChecker>();

		private VisualConstraintChecker()
		{
            _checkerList.Add(new VisualElementTypeChecker());
            _checkerList.Add(new FontConstraintChecker());
            _checkerList.Add(new ColorConstraintChecker());
            _checkerList.Add(new ImageRefCountChecker());
            _checkerList.Add(new StyleImageRefCountChecker());
            _checkerList.Add(new GradientConstraintChecker());
            _checkerList.Add(new ButtonImagePositionChecker());
            _checkerList.Add(new ComboboxIntegerFilteredTextsChecker());
        }

        public static void AddConstraintChecker()
        {
        }

        /// <summary>
        /// Created on first access and reused afterwards, so the checker instances, with the state
        /// from their last Init, are shared across calls.
        /// </summary>
        public static VisualConstraintChecker Checker
        {
            get
            {
                if (_checker == null)
                    _checker = new VisualConstraintChecker();

                return _checker;
            }
        }
		/// <summary>
		/// Prüft ob die Visualisierungselemente des übergebenen Unterbaums untereinander die dokumentierten
		/// bzw. plattformspezifische Constraints, die im Targetsettings-File hinterlegt sind, erfüllen.
		/// </summary>
		/// <param name="vo">Die zu prüfende Visualisierung.</param>
		public void CheckVisualization(IVisualObject vo,
			IAvailableTargetProvider[] targetProviders,
			IVisualErrorHandler errorHandler,
            IVisualConstraintCheckerCache constraintCheckerCache,
            IVisualizationStyle activeStyle)
		{
			Debug.Assert(vo != null, "vo != null");
			Debug.Assert(errorHandler != null, "errorHandler != null");

			FlatVisualElementList flatList = new FlatVisualElementList(vo.VisualElemList);


			// All checkers are initialized before any Check runs, because they keep the providers
			// and the error handler in fields set during Init.
			foreach(IVisualConstraintChecker checker in _checkerList)
            {
                if(checker is IVisualConstraintChecker2 checker2)
                {
                    // Checkers that implement IVisualConstraintChecker2 get only the five-argument
                    // Init. As both versions in this file do, it sets its extra fields and then
                    // calls the two-argument Init itself.
                    checker2.Init(targetProviders, errorHandler, constraintCheckerCache, ((IObject)vo).MetaObject, activeStyle);
                }
                else
                {
                    checker.Init(targetProviders, errorHandler);
                }
            }

			foreach(FlatVisualElementEntry flatEntry in flatList)
			{
				// Each element is checked against its design-time description tree. The flat
				// entry's index or id is passed on so errors can be placed at the element's
				// compile position.
				CheckTypeNodeTree(((IVisualElem9)flatEntry.Element).GetDescriptionTree(VisualTargetType.DesignTime), flatEntry.Element, flatEntry.ElementIndexOrID._iElemIndexOrID);

				// Each element gets a full refresh right after its own checks and before the next
				// element is checked.
				flatEntry.Element.Update(VisualUpdateFlags.RefreshAll);
			}
		}

		private void CheckTypeNodeTree(ITypeNodeTree tntree, IVisualElem elem, int iElemIndexOrID)
		{
			// Element-only checkers run here once per element, with a null node, before any type
			// node is visited.
			foreach(IVisualConstraintChecker checker in _checkerList)
			{
				if(checker.CheckOnlyElement())
					checker.Check(null, elem, iElemIndexOrID);
            }
			foreach(ITypeNode tn in tntree.TypeNodes)
			{
				CheckTypeNode(tn, elem, iElemIndexOrID);
			}
		}

		private void CheckTypeNode(ITypeNode node, IVisualElem elem, int iElemIndexOrID)
		{
			foreach(IVisualConstraintChecker checker in _checkerList)
			{
				// Node-level checkers run on this node, then the recursion below visits each child
				// after its parent, so the whole tree is covered.
				if(!checker.CheckOnlyElement())
					checker.Check(node, elem, iElemIndexOrID);
			}
			foreach(ITypeNode childNode in node)
			{
				CheckTypeNode(childNode, elem, iElemIndexOrID);
			}
		}
	}

	abstract class BaseConstraintChecker : IVisualConstraintChecker
	{
		/// <summary>
		/// Returns the first provider that implements IAvailableTargetConstraintsProvider2, cast to
		/// the version 5 interface, or null when none does; callers treat null as "no constraints".
		/// </summary>
		public static IAvailableTargetConstraintsProvider5 FindTargetConstraintProvider(
			IAvailableTargetProvider[] targetProviders)
		{
			foreach(IAvailableTargetProvider targetProvider in targetProviders)
			{
				if(targetProvider is IAvailableTargetConstraintsProvider2)
					return (IAvailableTargetConstraintsProvider5)targetProvider;
			}
			return null;
		}

		public abstract void Init(IAvailableTargetProvider[] targetProviders, IVisualErrorHandler errorHandler);
		public abstract bool CheckOnlyElement();
		public abstract void Check(ITypeNode node, IVisualElem elem, int iElemIndexOrID);

		/// <summary>
		/// Turns the element index or id into a compile-time source position. A node narrows the
		/// position to that type node's id, while a null node leaves it at element level.
		/// AnyGeneratedMethod is set on every position.
		/// </summary>
		protected long GetSourcePosition(int iElemIndexOrID, ITypeNode node)
		{
			VisualElemIndexOrID idx = new VisualElemIndexOrID();
			idx._iElemIndexOrID = iElemIndexOrID;
			VisualSourcePosition sp = VisualSourcePosition.GetCompilePositionForElement(idx);
			if(node != null)
				sp.TypeNodeId = node.IdNumber;
			sp.AnyGeneratedMethod = true;
			return sp.Position;
		}
	}

	abstract class StlyeBaseConstraintChecker : BaseConstraintChecker, IVisualConstraintChecker2
	{
		protected IVisualizationStyle _style;
		protected IVisualConstraintCheckerCache _constraintCheckerCache;
		protected IMetaObject _metaObject;

		/// <summary>
		/// The style, meta object and cache are stored before the two-argument Init runs, so a
		/// derived Init can already use them.
		/// </summary>
		public void Init(IAvailableTargetProvider[] targetProviders, IVisualErrorHandler errorHandler, IVisualConstraintCheckerCache constraintCheckerCache, IMetaObject metaObject, IVisualizationStyle activeStyle)
		{
			_style = activeStyle;
			_metaObject = metaObject;
			_constraintCheckerCache = constraintCheckerCache;
			Init(targetProviders, errorHandler);
		}
	}

	class VisualElementTypeChecker : BaseConstraintChecker, IVisualConstraintChecker2
	{
		/// <summary>
		/// Keys are element type names from the target's lists, and the values are null. All three
		/// tables are null when the target has no constraint provider, which turns Check off
		/// completely.
		/// </summary>
		private Hashtable _htAvailableElements;
		private Hashtable _htNotAvailableElements;
		private Hashtable _htInverseAvailableElements;
		private IVisualErrorHandler _errorHandler;

		private IMetaObject _metaObject;
		private bool _bTargetVisuLight;

		public VisualElementTypeChecker()
		{
		}
		
		public override void Init(IAvailableTargetProvider[] targetProviders, IVisualErrorHandler errorHandler)
		{
			// prüft ob es eine Liste mit unterstützen/nicht unterstützten VisuTypen gibt
			IAvailableTargetConstraintsProvider2 cp2 = FindTargetConstraintProvider(targetProviders);
			if(cp2 != null)
			{
				// hole nicht verfügbare Elemente
				string stDenyList = cp2.NotAvailableTargetVisualElements;
				// hole verfügbare Elemente
				string stAllowList = cp2.AvailableTargetVisualElements;

				// hole inverse verfügbare Elemente
				string stInverseAllowList = string.Empty;
				if(cp2 is IAvailableTargetConstraintsProvider3)
					stInverseAllowList = ((IAvailableTargetConstraintsProvider3)cp2).InverseAvailableTargetVisualElements;
				
				// fülle die HashTables jeweils mit den enthaltenen Strings
				_htAvailableElements = new Hashtable();
				_htNotAvailableElements = new Hashtable();
				_htInverseAvailableElements = new Hashtable();
				// Lists are separated by '|'. A null or empty list leaves its table empty, and a
				// name repeated within one list makes Hashtable.Add throw ArgumentException.
				if(!string.IsNullOrEmpty(stDenyList))
				{
					string[] staElemList = stDenyList.Split('|');
					foreach(string stElement in staElemList)
						_htNotAvailableElements.Add(stElement, null);
				}
				if(!string.IsNullOrEmpty(stAllowList))
				{
					string[] staElemList = stAllowList.Split('|');
					foreach(string stElement in staElemList)
						_htAvailableElements.Add(stElement, null);
				}
                if(!string.IsNullOrEmpty(stInverseAllowList))
                {
                    string[] staElemList = stInverseAllowList.Split('|');
                    foreach(string stElement in staElemList)
                    {
                        _htInverseAvailableElements.Add(stElement, null);
                    }
                }
			}
			else
			{
				_htAvailableElements = null;
				_htNotAvailableElements = null;
				_htInverseAvailableElements = null;
			}
			_errorHandler = errorHandler;
		}

		/// <summary>
		/// Returning true makes Check run once per element with a null node rather than once per
		/// type node.
		/// </summary>
		public override bool CheckOnlyElement()
		{
			return true;
		}

        // check whether the _htAvailableElements contains only elements which also exist in _htInverseAvailableElements
        private bool HasOnlyInverseElements()
        {
            // With an empty allow table this returns true, but Check only calls it when that table
            // has entries. For example, allow "Rectangle" with inverse "Rectangle|Line" gives
            // true, and allow "Rectangle|Button" with the same inverse gives false.
            foreach(string key in _htAvailableElements.Keys)
            {
                if(!_htInverseAvailableElements.ContainsKey(key))
                {
                    return false;
                }
            }
            return true;
        }

		public override void Check(ITypeNode node, IVisualElem elem, int iElemIndexOrID)
		{
			if(_htAvailableElements != null && _htNotAvailableElements != null)
			{
				// Several rules set the flags. The inverse rule tests the mapped stElemType, while
				// the allow and deny rules test elem.ElementName. Example with allow "Rectangle"
				// and inverse "Rectangle|Line": a Line shape is in the inverse list but not the
				// allow list, so it fails. A Button is in neither list, and because every allowed
				// name is also an inverse name the allow rule is skipped, so the Button passes.
				bool isUnsupportedElement = false;
				bool isUnsupportedProperty = false;
				string stElemType = string.Empty;
				// Primitive shapes are recognized by the m_StaticType member and mapped to display
				// names; any other element uses ElementName. A static type matching none of the
				// listed constants leaves stElemType empty.
				IVisualElemMember membStaticType = elem.GetVisualElemMember("m_StaticType");
				if(membStaticType != null && membStaticType.Value != null)
				{
					string memberValue = membStaticType.Value.ToString();
					if(memberValue == "VISU_ST_RECTANGLE")
						stElemType = "Rectangle";
					if(memberValue == "VISU_ST_ROUNDRECT")
						stElemType = "Rounded Rectangle";
					else if(memberValue == "VISU_ST_CIRCLE")
						stElemType = "Ellipse";
					else if(memberValue == "VISU_ST_LINE")
						stElemType = "Line";
					else if(memberValue == "VISU_PT_POLYGON")
						stElemType = "Polygon";
					else if(memberValue == "VISU_PT_POLYLINE")
						stElemType = "Polyline";
					else if(memberValue == "VISU_PT_POLYBEZIERS")
						stElemType = "Curve";
				}
				else
					stElemType = elem.ElementName;

                // Element darf nur auftreten wenn es auch in der available-List steht
                if(_htInverseAvailableElements.ContainsKey(stElemType) && !_htAvailableElements.ContainsKey(stElemType))
                    isUnsupportedElement = true;

                // Element darf NICHT auftreten wenn es nicht in der available-List steht UND wenn es nicht nur Elemente gibt, die auch in der InverseAvailableList stehen
				if(_htAvailableElements.Count > 0 && !HasOnlyInverseElements() && !_htAvailableElements.ContainsKey(elem.ElementName))
					isUnsupportedElement = true;

                // Element darf NICHT auftreten wenn es in der not-available-List steht
				if(_htNotAvailableElements.Count > 0 && _htNotAvailableElements.ContainsKey(elem.ElementName))
					isUnsupportedElement = true;

                // The Visu Light test runs only for elements that no list rule has rejected. The
                // type must be one the Visu Light helper supports, and for IVisualElem5 elements
                // every member is tested, where a single unsupported member sets the property
                // flag.
                if(!isUnsupportedElement && _bTargetVisuLight)
				{
					if(!CodeGeneration.TargetVisuLightHelper.IsSupportedTargetVisuLightElement(stElemType))
						isUnsupportedElement = true;
					else if(elem is IVisualElem5)
					{
                        PELTELOR.ElreVia.VisualElem.IVisualElemMemberList memberList = ((IVisualElem5)elem).MemberList;
						// A new TargetVisuLight is built for each checked element from the stored
						// meta object's project handle and guid.
						CodeGeneration.TargetVisuLight visuLight = new CodeGeneration.TargetVisuLight(_metaObject.ProjectHandle, _metaObject.ObjectGuid); 
                        for(int idx = 0; idx < memberList.Count; idx++)
						{
                            IVisualElemMember membElemList = memberList[idx];
                            // prüft ob das Element vom TargetVisu-Light unterstützt wird, false da checker ja schon die Aufgabe hat auf nicht unterstützte Elementtypen zu prüfen
                            if(!visuLight.IsSupportedElementMember(elem, membElemList.Id, false))
                                isUnsupportedProperty = true;
						}
					}
				}

				// An element gets at most two errors. Both use the element-level position, because
				// this checker always receives a null node.
				if(isUnsupportedElement)
				{
					string stError = string.Format(Strings.UnsupportedElementType_Error, stElemType);
					_errorHandler.AddError(VisualErrorSeverity.Error, stError, GetSourcePosition(iElemIndexOrID, node));
				}
				if(isUnsupportedProperty)
				{
					string stError = Strings.VisuLightNotSupportedProperty_Error;
					_errorHandler.AddError(VisualErrorSeverity.Error, stError, GetSourcePosition(iElemIndexOrID, node));
				}
			}
		}

		#region IVisualConstraintChecker2 Members

		/// <summary>
		/// CheckVisualization calls this overload instead of the two-argument Init. It decides once
		/// per check run whether the target is Visu Light and then builds the tables;
		/// _bTargetVisuLight is set only here.
		/// </summary>
		public void Init(IAvailableTargetProvider[] targetProviders, IVisualErrorHandler errorHandler, IVisualConstraintCheckerCache constraintCheckerCache, IMetaObject metaObject, IVisualizationStyle activeStyle)
		{
			_metaObject = metaObject;
			CodeGeneration.TargetVisuLight visuLight = new CodeGeneration.TargetVisuLight(_metaObject.ProjectHandle, _metaObject.ObjectGuid);
			_bTargetVisuLight = visuLight.IsTargetVisuLight();
			Init(targetProviders, errorHandler);
		}

		#endregion
	}
}
