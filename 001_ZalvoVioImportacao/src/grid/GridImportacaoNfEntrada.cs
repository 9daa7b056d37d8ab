/*
 * Builds the column layout of a WinForms DataGridView for incoming-invoice import rows, with
 * thirteen text columns in a set order and optionally a trailing ERROS column. The constructor
 * prepares one right-aligned cell style per instance. motagrid then reuses that style for the
 * numeric-looking columns: note number, quantity, both base values and UF. Unlike the
 * supplier/client grid, no widths are set on the data columns, so they keep the DataGridView
 * default.
 */
using ZalvoVio.enumerators;
using ZalvoVioImportacao.abstracts;
using System.Windows.Forms;

namespace ZalvoVioImportacao.grid
{
    public class GridImportacaoNfEntrada : GridImportacao
    {
        /// <summary>
        /// One style object per grid builder, created with the instance, so it is ready before
        /// motagrid can run.
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        public GridImportacaoNfEntrada()
        {
            // TopRight alignment pushes cell text to the right edge, which lines up digits of
            // numbers of differing length.
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
        }

        public override void motagrid(DataGridView grid, ZalvoVio.enumerators.EnumTipoGrid tpGrid = ZalvoVio.enumerators.EnumTipoGrid.Correto)
        {
            // Autosizing is turned off and header height is fixed, so the columns keep their
            // default 100-pixel width regardless of content.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.Clear();

            // No Width or FillWeight is set here, so this column and the ones that follow without
            // them take the default width.
            DataGridViewTextBoxColumn textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "CNPJ";
            textBoxColum.Name = "cnpj";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "SÉRIE";
            textBoxColum.Name = "serie";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            // Only columns given this shared style are right-aligned; the rest keep the grid's
            // default alignment.
            textBoxColum.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColum.HeaderText = "Nº NOTA";
            textBoxColum.Name = "nrNota";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "DIA";
            textBoxColum.Name = "diaInicial";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "MÊS";
            textBoxColum.Name = "mesInicial";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "ANO";
            textBoxColum.Name = "anoInicial";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "PRODUTO";
            textBoxColum.Name = "produto";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColum.HeaderText = "QTDE PRODUTO";
            textBoxColum.Name = "produto";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "CFOP";
            textBoxColum.Name = "cfop";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.HeaderText = "CFOP COMPL";
            textBoxColum.Name = "cfopComplemento";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColum.HeaderText = "VL BASE CALC ST";
            textBoxColum.Name = "vlBaseCalcSt";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColum.HeaderText = "VL BASE PROP.";
            textBoxColum.Name = "vlAliqIcms";
            grid.Columns.Add(textBoxColum);

            textBoxColum = new DataGridViewTextBoxColumn();
            textBoxColum.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColum.HeaderText = "UF";
            textBoxColum.Name = "uf";
            grid.Columns.Add(textBoxColum);

            // With Incorreto the grid ends with 14 columns; otherwise it has 13. ERROS is the only
            // column here with an explicit width, 1000 pixels.
            if (tpGrid == ZalvoVio.enumerators.EnumTipoGrid.Incorreto)
            {
                textBoxColum = new DataGridViewTextBoxColumn();
                textBoxColum.HeaderText = "ERROS";
                textBoxColum.Name = "erros";
                textBoxColum.FillWeight = 1000;
                textBoxColum.Width = 1000;
                grid.Columns.Add(textBoxColum);
            }
        }
    }
}
