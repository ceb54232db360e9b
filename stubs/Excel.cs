// Stand-in for Microsoft Excel's interop types (Microsoft.Office.Interop.Excel): Excel cannot run
// here and no package serves these types. Only the members that SurveyPreview calls are present.
// Cells keep the values written into them; SaveCopyAs writes them to the file, one line a row,
// cells separated by tabs. Formatting is accepted and changes nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167, xlWBATChart = -4109 }

    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks { get { return workbooks; } }

        // The cells of the active sheet: the first sheet of the last workbook added.
        public Range Cells { get { return workbooks.Last.Sheet.Cells; } }

        public Range get_Range(object cell1, object cell2)
        {
            return (Range)cell1;
        }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        internal Workbook Last;

        public Workbook Add(object template)
        {
            Last = new Workbook();
            return Last;
        }
    }

    public class Workbook
    {
        internal readonly Worksheet Sheet = new Worksheet();

        public bool Saved { get; set; }

        public Sheets Worksheets { get { return new Sheets(Sheet); } }

        public void SaveCopyAs(object filename)
        {
            Dictionary<int, Dictionary<int, object>> rows = Sheet.Values;
            StringBuilder text = new StringBuilder();
            int lastRow = rows.Count == 0 ? 0 : rows.Keys.Max();
            for (int row = 1; row <= lastRow; row++)
            {
                Dictionary<int, object> cells;
                if (rows.TryGetValue(row, out cells))
                {
                    int lastColumn = cells.Keys.Max();
                    for (int column = 1; column <= lastColumn; column++)
                    {
                        object value;
                        if (column > 1) text.Append('\t');
                        if (cells.TryGetValue(column, out value)) text.Append(value);
                    }
                }
                text.Append(Environment.NewLine);
            }
            File.WriteAllText(filename.ToString(), text.ToString(), Encoding.UTF8);
        }
    }

    public class Sheets
    {
        private readonly Worksheet sheet;

        internal Sheets(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public object get_Item(object index)
        {
            return sheet;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<int, Dictionary<int, object>> Values = new Dictionary<int, Dictionary<int, object>>();

        public Range Cells { get { return new Range(this); } }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly Font font = new Font();

        internal Range(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        // Reading gives the range of that one cell; writing stores the cell's value.
        public object this[object row, object column]
        {
            get { return new Range(sheet); }
            set
            {
                int r = Convert.ToInt32(row);
                if (!sheet.Values.ContainsKey(r)) sheet.Values[r] = new Dictionary<int, object>();
                sheet.Values[r][Convert.ToInt32(column)] = value;
            }
        }

        public Font Font { get { return font; } }

        public object RowHeight { get; set; }

        public object ColumnWidth { get; set; }

        public object HorizontalAlignment { get; set; }

        public object Select()
        {
            return true;
        }
    }

    public class Font
    {
        public object Name { get; set; }

        public object Size { get; set; }

        public object Bold { get; set; }
    }
}
