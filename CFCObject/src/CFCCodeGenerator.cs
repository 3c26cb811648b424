/*
 * Turns the items of one implementation object into Structured Text. GetDeclarations declares one
 * variable per composer, and GetStatements walks the items in list order, emitting a statement for
 * each element that has an execution order. The constructor builds the map from input pins to
 * source pins once; InputExpression and OutputExpression then recurse through it, so each
 * expression nests the expressions of its sources. Pin names are read by position from Texts: one
 * text per input, then one per output, then the type and the instance. GetPinExpression builds a
 * new generator on every call, so it reflects the current connections.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// The language model of a chart: its elements as ST statements in execution order. A function
    /// or operator box is an expression that its consumers use where they read its output; a
    /// function block or program box is a call of its instance; a composer fills a variable of its
    /// type, declared by the chart; a selector's outputs are the members of its input.
    /// </summary>
    internal class CFCCodeGenerator
    {
        private readonly ICFCImplementationObject _impl;

        /// <summary>The source pin of each connected input pin, by the input pin's id.</summary>
        private readonly Dictionary<long, ICFCPin> _sourceOf = new Dictionary<long, ICFCPin>();

        internal CFCCodeGenerator(ICFCImplementationObject impl)
        {
            _impl = impl;
            // A connection whose source id doesn't resolve to a pin is left out, so its input
            // reads as open; if several connections end at the same input, the last one wins.
            foreach (ICFCConnection connection in impl.Items.OfType<ICFCConnection>())
            {
                ICFCPin source = impl.Find(connection.SourcePinId) as ICFCPin;
                if (source != null)
                    _sourceOf[connection.DestinationPinId] = source;
            }
        }

        private static string Text(ICFCElement element, int nIndex)
        {
            // An index out of range yields an empty string rather than throwing, so an element
            // with fewer texts than pins gets empty names.
            return nIndex >= 0 && nIndex < element.Texts.Count ? ((ICFCText)element.Texts[nIndex]).Text.Trim() : string.Empty;
        }

        /// <summary>The box's type: the text after its pins' texts; its instance follows.</summary>
        private static string BoxType(ICFCElement box)
        {
            // Example: a box with 2 inputs and 1 output has its pin texts at 0–2, its type at 3
            // and its instance at 4.
            return Text(box, box.Inputs.Count + box.Outputs.Count);
        }

        private static string BoxInstance(ICFCElement box)
        {
            return Text(box, box.Inputs.Count + box.Outputs.Count + 1);
        }

        private static bool IsCall(ICFCElement box)
        {
            // A box with an instance text is a call of that instance; a box with an empty instance
            // text becomes a function expression in OutputExpression.
            return box is CFCBoxElement && BoxInstance(box).Length > 0;
        }

        private static string TempName(ICFCElement element)
        {
            // Built from the element id, for example id 42 gives _CFC_42, so each composer gets
            // its own variable name.
            return "_CFC_" + element.Id;
        }

        /// <summary>The expression that reaches the input pin: its source's, negated when the pin is; null when open.</summary>
        private string InputExpression(ICFCPin pin)
        {
            ICFCPin source;
            if (!_sourceOf.TryGetValue(pin.Id, out source))
                return null;
            string expression = OutputExpression(source);
            // Negation of the source's output pin is already applied inside OutputExpression, so a
            // connection negated at both ends yields NOT (NOT (x)).
            if (expression != null && pin.Negated)
                expression = "NOT (" + expression + ")";
            return expression;
        }

        /// <summary>The expression of an output pin.</summary>
        private string OutputExpression(ICFCPin pin)
        {
            // The owning element is reached through the pin's owning list; a pin whose list isn't
            // owned by an element has no expression.
            ICFCElement element = pin.OwningList?.Owner as ICFCElement;
            if (element == null)
                return null;
            int nOutput = element.Outputs.IndexOf(pin);
            string expression = null;
            if (element is CFCInputElement)
                expression = Text(element, 0);
            else if (element is CFCSinkConnectionMark)
            {
                // A sink mark takes the expression from the input of the first source mark with
                // the same name text, so a pair of marks acts like a direct connection. If no
                // source mark matches, the result is null.
                CFCSourceConnectionMark source = _impl.Items.OfType<CFCSourceConnectionMark>().FirstOrDefault(m => Text(m, 0) == Text(element, 0));
                expression = source == null || source.Inputs.Count == 0 ? null : InputExpression((ICFCPin)source.Inputs[0]);
            }
            else if (element is CFCComposerElement)
                expression = TempName(element);
            else if (element is CFCSelectorElement)
            {
                string input = element.Inputs.Count > 0 ? InputExpression((ICFCPin)element.Inputs[0]) : null;
                // Example: with input expression s and output 0 named x (Text index 1, since index
                // 0 holds the input's name), the expression is s.x.
                expression = input == null ? null : input + "." + Text(element, nOutput + 1);
            }
            else if (IsCall(element))
                expression = BoxInstance(element) + "." + Text(element, element.Inputs.Count + nOutput);
            else if (element is CFCBoxElement)
                expression = BoxType(element) + "(" + string.Join(", ", element.Inputs.Cast<ICFCPin>().Where(p => !element.EnEno || element.Inputs.IndexOf(p) > 0)
                    .Select(p => InputExpression(p) ?? string.Empty)) + ")";
            // Negation on the output pin wraps the whole expression, including a call's member
            // access.
            if (expression != null && pin.Negated)
                expression = "NOT (" + expression + ")";
            return expression;
        }

        /// <summary>The expression of the pin at the index (inputs first, then outputs).</summary>
        internal static string GetPinExpression(ICFCElement element, int nIndex)
        {
            // Only items deriving from CFCItem give access to their implementation object; for any
            // other element, or for a negative index, the result is null.
            ICFCImplementationObject impl = (element as CFCItem)?.ImplementationObject;
            if (impl == null || nIndex < 0)
                return null;
            CFCCodeGenerator generator = new CFCCodeGenerator(impl);
            if (nIndex < element.Inputs.Count)
                return generator.InputExpression((ICFCPin)element.Inputs[nIndex]);
            // Example: with 3 inputs, index 4 maps to output 1.
            nIndex -= element.Inputs.Count;
            return nIndex < element.Outputs.Count ? generator.OutputExpression((ICFCPin)element.Outputs[nIndex]) : null;
        }

        internal string GetDeclarations()
        {
            List<CFCComposerElement> composers = _impl.Items.OfType<CFCComposerElement>().ToList();
            if (composers.Count == 0)
                return string.Empty;
            StringBuilder sb = new StringBuilder("VAR\n");
            foreach (CFCComposerElement composer in composers)
                sb.Append("    ").Append(TempName(composer)).Append(" : ").Append(Text(composer, composer.Inputs.Count)).Append(";\n");
            return sb.Append("END_VAR\n").ToString();
        }

        internal string GetStatements()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ICFCItem item in _impl.Items)
            {
                // To produce a statement, an item must be an ICFCItem4 whose HasExecutionOrder is
                // true and must also be an element.
                ICFCItem4 ordered = item as ICFCItem4;
                ICFCElement element = item as ICFCElement;
                if (ordered == null || !ordered.HasExecutionOrder || element == null)
                    continue;
                string statement = Statement(element);
                // The statement, even when null or empty, is stored on the item, so every
                // GetStatements call overwrites FullStatementsNotImplicit of every ordered
                // element.
                if (item is ICFCItem5)
                    ((ICFCItem5)item).FullStatementsNotImplicit = statement;
                if (!string.IsNullOrEmpty(statement))
                    sb.Append(statement).Append('\n');
            }
            return sb.ToString();
        }

        private string Statement(ICFCElement element)
        {
            // Input 0 is the condition of outputs, jumps and returns and the EN of calls; an
            // element without inputs gets a null condition.
            ICFCPin input = element.Inputs.Count > 0 ? (ICFCPin)element.Inputs[0] : null;
            string condition = input == null ? null : InputExpression(input);
            if (element is CFCOutputElement)
            {
                if (condition == null)
                    return null;
                string variable = Text(element, 0);
                // Pins that don't implement ICFCPin2 are treated as a plain assignment.
                switch (input is ICFCPin2 ? ((ICFCPin2)input).SetResetRef : SetResetRef.None)
                {
                    case SetResetRef.Set:
                        return "IF " + condition + " THEN " + variable + " := TRUE; END_IF;";
                    case SetResetRef.Reset:
                        return "IF " + condition + " THEN " + variable + " := FALSE; END_IF;";
                    case SetResetRef.Ref:
                        return variable + " REF= " + condition + ";";
                    default:
                        return variable + " := " + condition + ";";
                }
            }
            if (element is CFCJumpElement)
                return condition == null ? null : "IF " + condition + " THEN JMP " + Text(element, 0) + "; END_IF;";
            if (element is CFCReturnElement)
                return condition == null ? null : "IF " + condition + " THEN RETURN; END_IF;";
            // A label is emitted even when it has no input, because it needs no condition.
            if (element is CFCLabelElement)
                return Text(element, 0) + ":";
            if (element is CFCComposerElement)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < element.Inputs.Count; i++)
                {
                    string value = InputExpression((ICFCPin)element.Inputs[i]);
                    if (value != null)
                        sb.Append(TempName(element)).Append('.').Append(Text(element, i)).Append(" := ").Append(value).Append(";\n");
                }
                // One line per connected input; a composer with no connected input yields an empty
                // string, which GetStatements drops.
                return sb.ToString().TrimEnd('\n');
            }
            if (IsCall(element))
            {
                List<string> arguments = new List<string>();
                // With EnEno set, the EN pin at index 0 is not passed as an argument; it wraps the
                // call as its condition instead.
                for (int i = element.EnEno ? 1 : 0; i < element.Inputs.Count; i++)
                {
                    string value = InputExpression((ICFCPin)element.Inputs[i]);
                    if (value != null)
                        arguments.Add(Text(element, i) + " := " + value);
                }
                string call = BoxInstance(element) + "(" + string.Join(", ", arguments) + ");";
                // Example: with EN from x and input IN from y on instance t1, the statement is IF
                // x THEN t1(IN := y); END_IF;. With EN open, the call is unconditional.
                string enable = element.EnEno && input != null ? InputExpression(input) : null;
                return enable == null ? call : "IF " + enable + " THEN " + call + " END_IF;";
            }
            // Function boxes, selectors, input elements and connection marks produce no statement;
            // their values reach the code only as expressions inside their consumers.
            return null;
        }
    }
}
