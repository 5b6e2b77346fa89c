/*
 * The attributes of one STEP statement (ISO 10303-21), from its "(" to its ")", split at the commas
 * outside strings and lists. A value is text (decoded by Function.ConvertIfcText), a reference
 * (#n), an enumeration (.T.), a number, a list of values, a typed value such as IFCLABEL('x') (read
 * as the value inside it) or unset ($ or *). Numbers and enumerations stay as written ("1500.").
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ZENSARA
{
    internal class IfcAttributes
    {
        private readonly List<byte> _data;
        private int _pos;
        private readonly List<object> _values;

        public IfcAttributes(List<byte> data)
        {
            _data = data;
            skipSpaces();
            _values = _pos < _data.Count && _data[_pos] == '(' ? readList() : new List<object>();
        }

        /// <summary>Text, or the value as written; "" when unset.</summary>
        public string Text(int index)
        {
            object value = get(index);
            return value == null ? "" : value.ToString();
        }

        /// <summary>The statement number of a reference; 0 (the NULL record) when unset.</summary>
        public int Id(int index)
        {
            object value = get(index);
            return value is int ? (int)value : 0;
        }

        /// <summary>The references of a list; empty when unset.</summary>
        public int[] Ids(int index)
        {
            List<object> list = get(index) as List<object>;
            return list == null ? new int[0] : list.OfType<int>().ToArray();
        }

        public double Num(int index)
        {
            return toDouble(get(index));
        }

        public double[] Nums(int index)
        {
            List<object> list = get(index) as List<object>;
            return list == null ? new double[0] : list.Select(toDouble).ToArray();
        }

        public bool Bool(int index)
        {
            return Text(index) == ".T.";
        }

        /// <summary>The parameter value of a trimming select (the value among its references).</summary>
        public double Trim(int index)
        {
            List<object> list = get(index) as List<object>;
            return list == null ? 0 : toDouble(list.FirstOrDefault(v => v is string));
        }

        private object get(int index)
        {
            return index < _values.Count ? _values[index] : null;
        }

        private static double toDouble(object value)
        {
            double number;
            return value is string && double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        private void skipSpaces()
        {
            while (_pos < _data.Count && _data[_pos] == ' ') _pos++;
        }

        private List<object> readList()
        {
            var list = new List<object>();
            _pos++;
            skipSpaces();
            if (_pos < _data.Count && _data[_pos] == ')')
            {
                _pos++;
                return list;
            }
            while (_pos < _data.Count)
            {
                list.Add(readValue());
                skipSpaces();
                if (_pos >= _data.Count || _data[_pos++] == ')') break;
            }
            return list;
        }

        private object readValue()
        {
            skipSpaces();
            if (_pos >= _data.Count) return null;
            byte b = _data[_pos];
            int start = _pos;
            switch (b)
            {
                case (byte)'$':
                case (byte)'*':
                    _pos++;
                    return null;
                case (byte)'#':
                    _pos++;
                    start = _pos;
                    while (_pos < _data.Count && _data[_pos] >= '0' && _data[_pos] <= '9') _pos++;
                    return int.Parse(ascii(start, _pos));
                case (byte)'\'':
                    var text = new List<byte>();
                    for (_pos++; _pos < _data.Count && !Function.IsIfcTextEnd(_data, start, _pos); _pos++)
                    {
                        text.Add(_data[_pos]);
                    }
                    _pos++;
                    return Function.ConvertIfcText(text);
                case (byte)'(':
                    return readList();
            }
            if ((b >= 'A' && b <= 'Z') || (b >= 'a' && b <= 'z'))
            {
                // A typed value: its name, then its value in parentheses.
                while (_pos < _data.Count && _data[_pos] != '(') _pos++;
                if (_pos >= _data.Count) return ascii(start, _pos);
                List<object> inner = readList();
                return inner.Count > 0 ? inner[0] : null;
            }
            while (_pos < _data.Count && _data[_pos] != ',' && _data[_pos] != ')') _pos++;
            return ascii(start, _pos).Trim();
        }

        private string ascii(int start, int end)
        {
            return Encoding.ASCII.GetString(_data.GetRange(start, end - start).ToArray());
        }
    }
}
