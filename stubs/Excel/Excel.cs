// Stand-in for the spreadsheet program that CPr drives through COM. Excel is a host program that
// can't run here; this keeps the values written into each worksheet's cells and, when the
// application is made visible, writes every non-empty worksheet as a tab-separated text file
// "<sheet name>.txt" into the current directory, so that a print can be read. Formatting calls
// are accepted and do nothing. Only the members that CPr calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Excel
{
    public enum XlLineStyle { xlContinuous = 1 }

    public enum XlBorderWeight { xlThin = 2 }

    public class _Application
    {
        public Workbooks Workbooks = new Workbooks();
        public bool ScreenUpdating;
        public string Caption;
        bool visible;

        public Sheets Worksheets
        {
            get { return Workbooks.Last().Worksheets; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) return;
                foreach (Workbook wb in Workbooks)
                    foreach (Worksheet ws in wb.Worksheets)
                        ws.Kiir();
            }
        }

        public void Quit()
        {
            Workbooks.Clear();
        }
    }

    public class Application : _Application { }

    public class ApplicationClass : Application { }

    public class Workbooks : List<Workbook>
    {
        public Workbook Add(object template)
        {
            Workbook wb = new Workbook();
            wb.Worksheets.Add(null, null, null, null);
            base.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets = new Sheets();
    }

    public class Sheets : List<Worksheet>
    {
        private int szamlalo;

        // Like Excel, the new sheet goes before the others and becomes Worksheets[1].
        public object Add(object before, object after, object count, object type)
        {
            Worksheet ws = new Worksheet();
            ws.Name = "Sheet" + (++szamlalo);
            Insert(0, ws);
            return ws;
        }

        public new Worksheet this[int index]
        {
            get { return base[index - 1]; }
        }
    }

    public class Worksheet
    {
        public string Name;
        internal Dictionary<Tuple<int, int>, object> cellak = new Dictionary<Tuple<int, int>, object>();
        public Range Cells;

        public Worksheet()
        {
            Cells = new Range(this);
        }

        public Range get_Range(object cell1, object cell2)
        {
            return new Range(this);
        }

        internal void Kiir()
        {
            if (cellak.Count == 0) return;
            int sorDb = cellak.Keys.Max(k => k.Item1);
            int oszlopDb = cellak.Keys.Max(k => k.Item2);
            StringBuilder sb = new StringBuilder();
            for (int r = 1; r <= sorDb; r++)
            {
                for (int c = 1; c <= oszlopDb; c++)
                {
                    object v;
                    if (c > 1) sb.Append('\t');
                    if (cellak.TryGetValue(Tuple.Create(r, c), out v) && v != null) sb.Append(v);
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(Name + ".txt", sb.ToString(), Encoding.UTF8);
        }
    }

    public class Range
    {
        private readonly Worksheet ws;
        public Font Font = new Font();
        public Borders Borders = new Borders();

        internal Range(Worksheet pWs)
        {
            ws = pWs;
        }

        public object this[int row, int column]
        {
            get { return new Range(ws); }
            set { ws.cellak[Tuple.Create(row, column)] = value; }
        }

        public Range Columns
        {
            get { return this; }
        }

        public Range Rows
        {
            get { return this; }
        }

        public void AutoFit()
        {
        }
    }

    public class Font
    {
        public bool Bold;
        public double Size;
    }

    public class Borders
    {
        public XlLineStyle LineStyle;
        public XlBorderWeight Weight;
    }
}
