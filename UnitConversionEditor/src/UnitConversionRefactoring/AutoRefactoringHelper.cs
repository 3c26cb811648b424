/*
 * Offers one automatic refactoring operation, a rename in the unit conversion context, to the
 * refactoring framework, and runs it on request. The refactoring service is fetched lazily, once,
 * from the component factory, and is null when no such system instance exists or fetching it
 * throws. The context and operation descriptors are then looked up lazily in that service's
 * configuration by the two guids. AutoRenameUnitConversionEnabled reports whether the rename may
 * run, and TryQueryAndPerformRenameOfVariable hands a rename of a name known to the edited
 * object's signature to the service's helper.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionRefactoring
{
	/// <summary>
	/// Defines the automatic refactoring operations of the unit conversion editor.
	/// </summary>
	[TypeGuid("{F5219F1D-9AD1-4A4D-93AD-3FDE0768B2C6}")]
	public class AutoRefactoringHelper : IAutomaticRefactoringOperationDefiner
	{
            #region constants
			private static readonly Guid s_configContextUnitConversion =
				new Guid(0x8570b66c, 0x2525, 0x4dbd, 0xa3, 0x57, 0xfb, 0x95, 0xa4, 0x81, 0x46, 0xa5);

			private static readonly Guid s_configDescRenameUnitConversion =
				new Guid("{945a0fb5-0f97-42c3-9f4c-89b0f455f19e}");
			
			#endregion constants

			#region service

			/// <summary>
			/// Lazy caches the result of the first read, a null one included, so an unavailable
			/// service is not looked up again.
			/// </summary>
			private static readonly Lazy<IRefactoringService> s_lazyService =
				new Lazy<IRefactoringService>(CreateService);

			internal static IRefactoringService Service
			{
				get { return s_lazyService.Value; }
			}

			private static IRefactoringService CreateService()
			{
				InstanceFactory iFactory = ComponentManager.Singleton.InstanceFactory;
				string stItfTypeName = typeof(IRefactoringService).FullName;

				// Asking for availability first avoids requesting an instance the factory cannot
				// give; an exception from the lookup or the cast also yields null.
				if (iFactory.IsSystemInstanceAvailable(stItfTypeName))
				{
					try { return (IRefactoringService)iFactory.GetSystemInstance(stItfTypeName); }
					catch {}
				}
				return null;
			}

			#endregion service
        
            #region IAutomaticRefactoringOperationDefiner Members

            /// <summary>
            /// Yields nothing: no new contexts or operations are defined here, only the one context
            /// and operation pair listed in AvailableOperations.
            /// </summary>
            public IEnumerable<KeyValuePair<Guid, string>> DefinedContexts
            {
                get { yield break; }
            }

            public IEnumerable<KeyValuePair<Guid, string>> DefinedOperations
            {
                get { yield break; }
            }

            public IEnumerable<KeyValuePair<Guid, Guid>> AvailableOperations
            {
                get
                {
                    yield return new KeyValuePair<Guid, Guid>(s_configContextUnitConversion, s_configDescRenameUnitConversion);
                }
            }

			#endregion IAutomaticRefactoringOperationDefiner Members

			#region Interface

			private static readonly Lazy<IAutomaticRefactoringOperationContext> s_context =
				new Lazy<IAutomaticRefactoringOperationContext>(
					() =>
					{
						return Service.Configuration.ContextByGuid(s_configContextUnitConversion);
					});

			private static readonly Lazy<IAutomaticRefactoringOperationInfo> s_renameUnitConversion =
				new Lazy<IAutomaticRefactoringOperationInfo>(
					() =>
					{
						return Service.Configuration.OperationByGuid(s_configDescRenameUnitConversion);
					});

			internal static bool AutoRenameUnitConversionEnabled
			{
				get
				{
					// The Service null check must come first, because the s_context factory
					// dereferences Service.Configuration; the helper type check matches the cast
					// in TryQueryAndPerformRenameOfVariable.
					return (Service != null &&
						Service.AutomaticRefactoringHelper is IAutomaticRefactoringHelper2 &&
					        Service.Configuration.IsEnabled(s_context.Value, s_renameUnitConversion.Value));
				}
			}

			internal static AutomaticRefactoringQueryResult
                TryQueryAndPerformRenameOfVariable(string stOldName, string stNewName, IEditor objectEditor)
            {
                // An empty new name or an unavailable refactoring service returns Ok, so the
                // caller carries on without refactoring.
                if (string.IsNullOrEmpty(stNewName)
                    || !ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IRefactoringService).FullName)
                )
                {
                    // No refactoring interface.
                    return AutomaticRefactoringQueryResult.Ok;
                }

                IPreCompileContext ctx;
                ISignature sig = SystemInstances.LanguageModelMgr.FindSignature(objectEditor.ObjectGuid, out ctx);

                // If no signature is found or the old name is not declared in it, nothing is
                // queried and the result is Ok.
                if (sig != null && sig[stOldName] != null)
                {
                    return ((IAutomaticRefactoringHelper2)Service.AutomaticRefactoringHelper)
                        .TryQueryAndPerformRenameOfVariable(s_configContextUnitConversion, s_configDescRenameUnitConversion,
                            objectEditor.ProjectHandle, objectEditor.ObjectGuid, objectEditor.ObjectGuid, stOldName, stNewName);
                }
                return AutomaticRefactoringQueryResult.Ok;
            }

			#endregion Interface
	}
}
