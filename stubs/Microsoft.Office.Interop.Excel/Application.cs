// Stand-in for Microsoft.Office.Interop.Excel, which drives Excel through COM, a host program that
// doesn't run here. Only what FrmImportacao's export calls: the cells written are kept, and when
// the workbook is made visible they are written to a CSV file in the temp folder, whose path is
// printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    public class Application : _Application
    {
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks();
            Cells = new Range();
            Columns = new Range();
        }

        public Workbooks Workbooks { get; private set; }
        public Range Cells { get; private set; }
        public Range Columns { get; private set; }

        /// <summary>
        /// The CSV file written when the workbook was made visible.
        /// </summary>
        public string Arquivo { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value)
                {
                    Arquivo = Path.Combine(Path.GetTempPath(), "excel_" + Guid.NewGuid().ToString("N") + ".csv");
                    File.WriteAllLines(Arquivo, Cells.Linhas());
                    Console.WriteLine(Arquivo);
                }
            }
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public int Count { get; private set; }

        public object Add(object template)
        {
            return ++Count;
        }
    }

    public class Range
    {
        private readonly Dictionary<Tuple<int, int>, object> celulas = new Dictionary<Tuple<int, int>, object>();

        public object this[object row, object column]
        {
            get
            {
                object valor;
                celulas.TryGetValue(Tuple.Create(Convert.ToInt32(row), Convert.ToInt32(column)), out valor);
                return valor;
            }
            set { celulas[Tuple.Create(Convert.ToInt32(row), Convert.ToInt32(column))] = value; }
        }

        public object AutoFit()
        {
            return true;
        }

        internal IEnumerable<string> Linhas()
        {
            if (celulas.Count == 0)
                return Enumerable.Empty<string>();
            int linhas = celulas.Keys.Max(x => x.Item1), colunas = celulas.Keys.Max(x => x.Item2);
            return Enumerable.Range(1, linhas).Select(l => string.Join(";", Enumerable.Range(1, colunas).Select(c => Convert.ToString(this[l, c]))));
        }
    }
}
