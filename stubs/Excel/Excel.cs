// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program reached through COM, which
// is not here. It keeps only the members ExcelHelper.cs calls. The cells are held in memory, and
// making the Application visible writes the first sheet to a CSV file and prints its path, so an
// export can be opened and checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignRight = -4152
    }

    public enum XlLineStyle
    {
        xlContinuous = 1
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        private bool visible;
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value)
                {
                    foreach (Workbook workbook in Workbooks.Items)
                    {
                        string path = Path.Combine(Path.GetTempPath(), "Excel_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".csv");
                        File.WriteAllText(path, ((Worksheet)workbook.Sheets[1]).ToCsv(), Encoding.UTF8);
                        Console.WriteLine("Excel: " + path);
                    }
                }
            }
        }
    }

    public class Workbooks
    {
        internal List<Workbook> Items { get; } = new List<Workbook>();

        public Workbook Add(object template)
        {
            var workbook = new Workbook();
            Items.Add(workbook);
            return workbook;
        }
    }

    public interface _Workbook
    {
        Sheets Sheets { get; }
    }

    public class Workbook : _Workbook
    {
        public Sheets Sheets { get; } = new Sheets();
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet() };

        /// <summary>
        /// 1-based, as in Excel.
        /// </summary>
        public object this[object index] => sheets[Convert.ToInt32(index) - 1];
    }

    public class Worksheet
    {
        internal Dictionary<Tuple<int, int>, object> Values { get; } = new Dictionary<Tuple<int, int>, object>();

        public Range Cells => new Range(this, 1, 1, int.MaxValue, int.MaxValue);

        public Range get_Range(object cell1, object cell2)
        {
            var first = (Range)cell1;
            var last = (Range)cell2;
            return new Range(this, first.Row, first.Column, last.Row, last.Column);
        }

        internal string ToCsv()
        {
            var text = new StringBuilder();
            if (Values.Count == 0) return "";
            int rows = Values.Keys.Max(k => k.Item1);
            int columns = Values.Keys.Max(k => k.Item2);
            for (int r = 1; r <= rows; r++)
            {
                var line = new List<string>();
                for (int c = 1; c <= columns; c++)
                {
                    Values.TryGetValue(Tuple.Create(r, c), out object value);
                    string cell = Convert.ToString(value) ?? "";
                    line.Add(cell.IndexOfAny(new[] { ';', '"', '\n' }) >= 0 ? "\"" + cell.Replace("\"", "\"\"") + "\"" : cell);
                }
                text.AppendLine(string.Join(";", line));
            }
            return text.ToString();
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal int Row { get; }
        internal int Column { get; }
        private readonly int lastRow;
        private readonly int lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        /// <summary>
        /// A cell relative to this range, 1-based.
        /// </summary>
        public object this[object rowIndex, object columnIndex]
        {
            get
            {
                int row = Row + Convert.ToInt32(rowIndex) - 1;
                int column = Column + Convert.ToInt32(columnIndex) - 1;
                return new Range(sheet, row, column, row, column);
            }
        }

        /// <summary>
        /// The value of the range's first cell; a merged range shows its value there.
        /// </summary>
        public object Value2
        {
            get
            {
                sheet.Values.TryGetValue(Tuple.Create(Row, Column), out object value);
                return value;
            }
            set => sheet.Values[Tuple.Create(Row, Column)] = value;
        }

        public object ColumnWidth { get; set; }
        public object HorizontalAlignment { get; set; }
        public Font Font { get; } = new Font();
        public Borders Borders { get; } = new Borders();
        public Range EntireColumn => new Range(sheet, 1, Column, int.MaxValue, lastColumn);

        public object AutoFit() => true;

        /// <summary>
        /// Keeps the first cell's value; the other cells of the range are emptied.
        /// </summary>
        public void Merge(object across)
        {
            foreach (var key in sheet.Values.Keys.Where(k => k.Item1 >= Row && k.Item1 <= lastRow && k.Item2 >= Column && k.Item2 <= lastColumn && !(k.Item1 == Row && k.Item2 == Column)).ToList())
            {
                sheet.Values.Remove(key);
            }
        }
    }

    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }
}
