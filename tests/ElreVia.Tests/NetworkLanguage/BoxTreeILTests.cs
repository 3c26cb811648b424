/*
 * Exercises the IL side of network box trees. BoxTreeCanConvertIL decides whether a tree can be
 * shown as IL, and BoxTreeILConverter visits a tree and appends IL lines to a Network.
 * ILLanguageSnippetProvider turns a network's IL back into structured text, with error and warning
 * comments in it. Rung builds the shared sample tree, and each test compares emitted IL lines or
 * generated text, or checks which trees the IL check refuses.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.Utilities;
using Xunit;

namespace ElreVia.Tests.NetworkLanguage
{
    /// <summary>The IL check and conversion of network box trees (018).</summary>
    public class BoxTreeILTests
    {
        private static BoxTreeOperand Contact(string stName) => new BoxTreeOperand(new Operand(stName));

        /// <summary>x := a AND NOT b, with a second coil y; the AND's second pin negated.</summary>
        private static BoxTreeAssign Rung(out BoxTreeBox and)
        {
            // The AND is an operator call with two contact inputs; negating input 1 (pin IN2)
            // makes the converter write ANDN b instead of AND b.
            and = new BoxTreeBox("AND", Operator.operOPERATORCALL, new IBoxTree[] { Contact("a"), Contact("b") }, new[] { "IN1", "IN2" }, new[] { "OUT" });
            and.InputFlags[1].Negation2 = true;
            // Coil y gets its Set2 flag, so it is written as "S y" rather than "ST y".
            Operand coil = new Operand("y");
            ((IFlags2)coil.Flags).Set2 = true;
            // x is the plain target and y the extra coil; the converter stores x first and sets y
            // after it, as the expected lines show.
            return new BoxTreeAssign(and, new Operand("x"), coil);
        }

        private static string[] Convert(IBoxTree tree)
        {
            Network network = new Network();
            tree.Visit(new BoxTreeILConverter(network));
            // Reads back every IL line the converter appended, in order, as its text.
            return Enumerable.Range(0, network.ILLineCount).Select(i => network.GetILLine(i).ToString()).ToArray();
        }

        [Fact]
        public void AConvertibleRungBecomesLoadOperatorAndStores()
        {
            BoxTreeAssign rung = Rung(out _);
            // The check is a visitor; its Result after the walk tells whether the whole tree
            // converts.
            BoxTreeCanConvertIL check = new BoxTreeCanConvertIL(Guid.NewGuid());
            rung.Visit(check);
            Assert.True(check.Result);
            Assert.Equal(new[] { "LD a", "ANDN b", "ST x", "S y" }, Convert(rung));
        }

        [Fact]
        public void NestedBoxesAreGroupedAndANegatedBoxEndsInNot()
        {
            // The OR box itself is negated, not one of its inputs, so its group ends with a NOT
            // line before the closing bracket.
            BoxTreeBox or = new BoxTreeBox("OR", Operator.operOPERATORCALL, new IBoxTree[] { Contact("c"), Contact("d") }, new[] { "IN1", "IN2" }, new[] { "OUT" });
            ((IFlags2)or.Flags).Negation2 = true;
            BoxTreeBox and = new BoxTreeBox("AND", Operator.operOPERATORCALL, new IBoxTree[] { Contact("a"), or }, new[] { "IN1", "IN2" }, new[] { "OUT" });
            // A box fed into a pin becomes a bracketed group: "AND (c" opens it, the OR follows
            // inside, and ")" closes it before the store.
            Assert.Equal(new[] { "LD a", "AND (c", "OR d", "NOT", ")", "ST q" }, Convert(new BoxTreeAssign(and, new Operand("q"))));
        }

        private static string ToST(Network network, long nId)
        {
            Host.Start();
            // The id is set on the network before the snippet is generated from it.
            network.Id = nId;
            LStringBuilder sb = new LStringBuilder();
            new ILLanguageSnippetProvider(sb, network, null, false, false).GenerateSnippet();
            return sb.ToString();
        }

        [Fact]
        public void TheILOfARungBecomesStructuredText()
        {
            Network network = new Network();
            Rung(out _).Visit(new BoxTreeILConverter(network));
            string stST = ToST(network, 7);
            // The set coil comes first as "y S=" and the negated pin prints as NOT(b).
            Assert.Equal("y S= x := (a AND NOT(b));\r\n", stST);
        }

        [Fact]
        public void AnUnstoredResultAndAStrayBracketAreReported()
        {
            Network network = new Network();
            // Hand-made IL: "LD a", then "AND b" with a ")" postfix and no store, so the bracket
            // closes no call and the result is never stored.
            foreach (string[] line in new[] { new[] { "LD", "", "a", "" }, new[] { "AND", "", "b", ")" } })
                network.AppendILLine(new ILStatement { Operator = line[0], PreFix = line[1], Operand = new Operand(line[2]), PostFix = line[3] });
            string stST = ToST(network, 8);
            Assert.Contains("{ error 'A closing bracket is only allowed after a call'}", stST);
            Assert.Contains("{ warning 'The result has no effect'}", stST);
        }

        [Fact]
        public void EdgesBranchesAndNegatedNonBooleanInputsDoNotConvert()
        {
            BoxTreeAssign edge = Rung(out BoxTreeBox and);
            // Each tree has one feature the check refuses: a rising edge on the AND's first input,
            // a demux branch, and a negated input on an ADD, whose inputs are not Boolean.
            and.InputFlags[0].Rtrig = true;
            BoxTreeBox add = new BoxTreeBox("ADD", Operator.operOPERATORCALL, new IBoxTree[] { Contact("a"), Contact("b") }, new[] { "IN1", "IN2" }, new[] { "OUT" });
            ((IFlags2)((BoxTreeOperand)add.InputItemList[1]).Flags).Negation2 = true;
            foreach (IBoxTree tree in new IBoxTree[] { edge, new BoxTreeDemux(Contact("a")), new BoxTreeAssign(add, new Operand("n")) })
            {
                BoxTreeCanConvertIL check = new BoxTreeCanConvertIL(Guid.NewGuid());
                tree.Visit(check);
                Assert.False(check.Result);
            }
        }
    }
}
