/*
 * Checks the refactoring supporter that the rename service finds for a unit conversion object. The
 * test adds two conversions, Temp and Press, then asks the service's helper for the supporter of
 * variable renames on that object type. It builds a rename of Temp to Heat and a cross-reference
 * collection by reflection, since those types are reached by name in the refactoring assembly.
 * Perform must rename only the conversion whose reference is an exact match.
 */
using System;
using System.Collections.Generic;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Utilities;
using Xunit;

namespace ElreVia.Tests.UnitConversion
{
    /// <summary>The unit conversion's refactoring supporter (135) as the rename (092) finds and hands it the cross references.</summary>
    [Collection("TextEditing")]
    public class ConversionRefactoringTests
    {
        [Fact]
        public void TheSupporterRenamesAConversionAtTheReferencesToItsName()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Unit Conversion\"");
            // Taken for modifying, so the conversions added through uc and renamed by the
            // supporter belong to this object.
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, Ide.Find(stApp + "/UnitConversion"));
            IUnitConversionObject2 uc = (IUnitConversionObject2)mo.Object;
            IUnitConversionBase temp = uc.AddConversion(uc.CreateConversion("Temp", null, "", ConversionCondition.ConversionAlways, ""));
            IUnitConversionBase press = uc.AddConversion(uc.CreateConversion("Press", null, "", ConversionCondition.ConversionAlways, ""));

            IRefactoringService service = (IRefactoringService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IRefactoringService).FullName);
            ISupportExternalRefactoring supporter;
            Assert.True(service.Helper.FindExternalRefactoringSupporterFor(typeof(IRefactoringRenameVariableOperation), mo.Object.GetType(), null, out supporter));
            Type renameType = typeof(IRefactoringService).Assembly.GetType("PELTELOR.ElreVia.Refactoring.Rename.RenameSignatureOperation");
            // The signature names Temp as a global variable of the conversion object, and "Heat"
            // is the new name.
            IRefactoringOperation rename = (IRefactoringOperation)Activator.CreateInstance(renameType, new Signature("Temp", Operator.VAR_GLOBAL, mo.ObjectGuid), "Heat", null);

            // a reference to Temp's name, and a partial match at Press's name, which is no reference
            List<ICrossReferenceNode> nodes = new List<ICrossReferenceNode>();
            foreach (var x in new[] { Tuple.Create(temp, CrossReferenceMatchType.ExactMatch), Tuple.Create(press, CrossReferenceMatchType.PartialMatch) })
            {
                IUnitConversionSourcePosition2 pos = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(new Guid("{9CCBF4BD-6CE7-4329-B758-DE2319B02385}"));
                pos.ConversionId = x.Item1.ConversionId;
                // Marks the position as the conversion's name. It is combined with offset 0 and
                // length 4, the length of "Temp".
                pos.ConversionName = true;
                ISourcePosition source = new SourcePosition(Ide.Project, mo.ObjectGuid, PositionHelper.CombinePosition(pos.Position, 0), 4);
                // Both nodes carry the text "Temp" and differ only in their match type, so Press
                // keeps its name only if partial matches are skipped.
                nodes.Add(new CrossReferenceNode("Temp", new AccessInfo(source, AccessFlag.Declaration, mo.ParentObjectGuid, mo.ObjectGuid), null, null,
                    CrossRefSearchType.Variable, CrossRefOccurence.Global, x.Item2));
            }
            // The collection ties the nodes to the rename operation that the supporter receives.
            ICrossRefCollection references = (ICrossRefCollection)Activator.CreateInstance(typeof(IRefactoringService).Assembly.GetType("PELTELOR.ElreVia.Refactoring.CrossRefCollection"), nodes, rename);

            // Perform returns true when it has carried out the rename.
            Assert.True(supporter.Perform(new RefactoringExecutionPerformerEventArgs(new[] { rename }), mo, references));
            Assert.Equal("Heat", temp.ConversionName);
            Assert.Equal("Press", press.ConversionName);
        }
    }
}
