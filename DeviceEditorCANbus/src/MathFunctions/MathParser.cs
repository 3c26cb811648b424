/*
 * Evaluates formulas by recursive descent over a text and a read position. Calculate strips spaces
 * and starts at Sum, which adds and subtracts Products; Product multiplies and divides Factors. A
 * Factor is a negated factor, a parenthesised Sum, a parameter or a number. So * and / bind
 * tighter than + and -, and each level works left to right. The text and position are fields
 * shared by all levels, so one instance evaluates one formula at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PELTELOR.ElreVia.DeviceEditorCANbus.MathFunctions
{
    /// <summary>The one-letter parameters that a formula may name.</summary>
    public enum Parameters { A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    /// <summary>
    /// Evaluates an arithmetic formula: decimal and 0x hex integers, the parameters A to Z,
    /// + - * /, unary minus and parentheses. Throws a FormatException on other text.
    /// </summary>
    public class MathParser
    {
        /// <summary>The parameters' values, by a value of an enum of letters (this one, or the slave editor's) named as the formula names the parameter.</summary>
        public Dictionary<Enum, decimal> Parameters { get; } = new Dictionary<Enum, decimal>();

        /// <summary>
        /// Holds the formula without spaces; _pos is the index of the next unread character.
        /// </summary>
        private string _text;
        private int _pos;

        public decimal Calculate(string stFormula)
        {
            // Spaces are removed everywhere first, so "1 0" reads as 10.
            _text = stFormula.Replace(" ", "");
            _pos = 0;
            decimal result = Sum();
            // Text left after a full Sum, such as the ")" in "1)", is an error and is not silently
            // ignored.
            if (_pos != _text.Length)
                throw new FormatException("Unexpected '" + _text.Substring(_pos) + "' in the formula.");
            return result;
        }

        private decimal Sum()
        {
            decimal value = Product();
            while (_pos < _text.Length && (_text[_pos] == '+' || _text[_pos] == '-'))
                value = _text[_pos++] == '+' ? value + Product() : value - Product();
            return value;
        }

        private decimal Product()
        {
            decimal value = Factor();
            while (_pos < _text.Length && (_text[_pos] == '*' || _text[_pos] == '/'))
                value = _text[_pos++] == '*' ? value * Factor() : value / Factor();
            return value;
        }

        private decimal Factor()
        {
            if (_pos >= _text.Length)
                throw new FormatException("The formula ends too early.");
            char c = _text[_pos];
            // Unary minus recurses into Factor: "--3" is 3, and "-2*3" is (-2)*3.
            if (c == '-')
            {
                _pos++;
                return -Factor();
            }
            if (c == '(')
            {
                _pos++;
                // Trace of "2*(A+1)" with A = 4: Product reads 2, this branch runs Sum to 5 and
                // consumes ')', and the result is 10.
                decimal value = Sum();
                if (_pos >= _text.Length || _text[_pos] != ')')
                    throw new FormatException("A ')' is missing in the formula.");
                _pos++;
                return value;
            }
            // A letter counts as a parameter only when no letter or digit follows it; "AB" and
            // "A1" fall through to the number branch and fail there.
            if (char.IsLetter(c) && (_pos + 1 >= _text.Length || !char.IsLetterOrDigit(_text[_pos + 1])))
            {
                _pos++;
                foreach (KeyValuePair<Enum, decimal> parameter in Parameters)
                {
                    // Keys are compared by enum name against the upper-cased letter, so "a" finds
                    // A, and any enum whose value names are single letters works as a key.
                    if (parameter.Key.ToString() == char.ToUpperInvariant(c).ToString())
                        return parameter.Value;
                }
                throw new FormatException("The parameter " + c + " has no value.");
            }
            int start = _pos;
            // "0x" is followed by hex digits up to the first other character, so "0x1F" gives 31.
            // A bare "0x" has no digits, and ulong.Parse throws FormatException.
            if (c == '0' && _pos + 1 < _text.Length && (_text[_pos + 1] == 'x' || _text[_pos + 1] == 'X'))
            {
                _pos += 2;
                while (_pos < _text.Length && Uri.IsHexDigit(_text[_pos]))
                    _pos++;
                return ulong.Parse(_text.Substring(start + 2, _pos - start - 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            // Collects digits and points: "1.5" parses, while "1.2.3" makes decimal.Parse throw.
            while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
                _pos++;
            // Nothing was read, so c cannot start a factor; '*' and ')' are examples.
            if (_pos == start)
                throw new FormatException("Unexpected '" + c + "' in the formula.");
            return decimal.Parse(_text.Substring(start, _pos - start), CultureInfo.InvariantCulture);
        }
    }
}
