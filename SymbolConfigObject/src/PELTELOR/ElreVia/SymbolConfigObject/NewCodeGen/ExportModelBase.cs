/*
 * Defines generic bases for an export model, where a signature owns separate lists of exported
 * plain variables and properties, and each member records its parent signature, its index, its
 * effective access and an optional bit offset. While a member is being built, it asks the shared
 * data model to ensure its types are present and keeps the types signature that call returns.
 */
namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.LanguageModelUtilities;
    using PELTELOR.ElreVia.Utilities;

    internal abstract class AbstractExportSignature<TVariable, TPropertyVariable, TSignature> : ExportElement
            where TVariable : AbstractExportMember<TVariable, TPropertyVariable, TSignature>
            where TPropertyVariable : TVariable
            where TSignature : AbstractExportSignature<TVariable, TPropertyVariable, TSignature> {
        /// <summary>
        /// Plain variables and properties live in separate lists, and ExportedVarsAndProps yields
        /// the variables first, then the properties.
        /// </summary>
        internal readonly LList<TVariable> ExportedVars = new LList<TVariable>();
        internal readonly LList<TPropertyVariable> ExportedProps = new LList<TPropertyVariable>();

        /// <summary>
        /// The instance base name defaults to the name prefixed with T_, so Foo gives T_Foo.
        /// </summary>
        internal AbstractExportSignature(SymbolConfigDataModel model, string name)
                : base(model, name, $"T_{name}") {
        }

        internal AbstractExportSignature(SymbolConfigDataModel model, string name, string instanceBaseName)
                : base(model, name, instanceBaseName) {
        }

        /// <summary>
        /// The cast is valid because the constraints make TPropertyVariable derive from TVariable.
        /// </summary>
        internal IEnumerable<TVariable> ExportedVarsAndProps => ExportedVars.Concat(ExportedProps.Cast<TVariable>());

        /// <summary>
        /// The checked context makes an overflowing sum throw OverflowException instead of wrapping
        /// to a negative count.
        /// </summary>
        internal int ExportedVarsAndPropsCount => checked(ExportedVars.Count + ExportedProps.Count);
    }

    internal abstract class AbstractExportMember<TVariable, TPropertyVariable, TParent> : ExportElement
            where TVariable : AbstractExportMember<TVariable, TPropertyVariable, TParent>
            where TPropertyVariable : TVariable
            where TParent : AbstractExportSignature<TVariable, TPropertyVariable, TParent> {
        internal readonly IVariable Variable;
        internal readonly TParent Parent;
        internal readonly int IndexInParent;
        internal readonly ExportedTypesSignature ExportedTypesSignature;

        internal readonly SymbolAccess EffectiveAccess;
        internal readonly byte? BitOffset;

        /// <summary>
        /// The instance base name joins the parent and variable names, so parent P and variable X
        /// give V_P__X.
        /// </summary>
        internal AbstractExportMember(TParent parent, IVariable variable, int index, SymbolAccess effectiveAccess)
                : base(parent.Model, variable.OrgName, $"V_{parent.Name}__{variable.OrgName}") {
            Trace.Assert(variable != null);

            this.Variable = variable;
            this.Parent = parent;
            this.IndexInParent = index;
            this.EffectiveAccess = effectiveAccess;

            // A bit data location supplies its bit number directly, while a bit-sized direct
            // address uses its last component modulo 8, so 13 gives 5; otherwise BitOffset stays
            // null.
            if (variable.DataLocation != null && variable.DataLocation.IsBitLocation)
                this.BitOffset = (byte)variable.DataLocation.BitNr;
            else if (this.Variable.Address != null && variable.Address.Size == DirectVariableSize.X)
                this.BitOffset = (byte)(variable.Address.Components.Last() % 8);

            // Bit-class variables must have received an offset from one of the two branches above.
            if (variable.CompiledType.Class == TypeClass.Bit)
                Trace.Assert(this.BitOffset.HasValue);
            // This runs after BitOffset is resolved, because the offset is passed to the model
            // along with the variable.
            this.ExportedTypesSignature = this.Model.EnsureTypesPresent(variable, this.BitOffset);
        }
    }
}
