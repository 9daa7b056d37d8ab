/*
 * Builds the column layout of a WinForms DataGridView for Redução Z import rows. It adds nine
 * columns: counter number, day/month/year, order start and end, totaliser start and end, and the
 * ECF manufacture number. It then appends ERROS for EnumTipoGrid.Incorreto. For Correto, the grid
 * switches to Fill mode and the column widths come from FillWeight. The column keys use a col_
 * prefix, unlike the other import grids.
 */
using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;
using System.Windows.Forms;

namespace ZalvoVioImportacao.grid
{
    public class GridImportacaoReducaoZ : GridImportacao
    {
        /// <summary>
        /// A right-aligned style is prepared in the constructor, but no column in motagrid is
        /// assigned it.
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        public GridImportacaoReducaoZ()
        {
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
        }
        public override void motagrid(DataGridView grid, ZalvoVio.enumerators.EnumTipoGrid tpGrid = ZalvoVio.enumerators.EnumTipoGrid.Correto)
        {
            // As in the product grid, only the correct layout sets Fill and auto-sized headers; an
            // error grid keeps its prior sizing modes.
            if (tpGrid == ZalvoVio.enumerators.EnumTipoGrid.Correto)
            {
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }
            grid.Columns.Clear();

            // None of the nine data columns sets a FillWeight, so in Fill mode each gets the
            // default 100 out of 900, one ninth of the width.
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "NR. REDUÇÃO Z";
            textBoxColumn.Name = "col_nr_red_z";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "DIA";
            textBoxColumn.Name = "col_dia";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "MÊS";
            textBoxColumn.Name = "col_mes";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "ANO";
            textBoxColumn.Name = "col_ano";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "NR. ORDEM INICIO";
            textBoxColumn.Name = "col_nr_ordem_inicio";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "NR. ORDEM FIM";
            textBoxColumn.Name = "col_nr_ordem_fim";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "VALOR TOTALIZADOR INICIO";
            textBoxColumn.Name = "col_valor_totalizador_inicio";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "VALOR TOTALIZADOR FIM";
            textBoxColumn.Name = "col_valor_totalizador_fim";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "NR. FABRICAÇÃO ECF";
            textBoxColumn.Name = "col_nr_fabricacao_reducaoZ";
            grid.Columns.Add(textBoxColumn);

            // The error column's weight of 1000 outweighs the nine data columns together (900)
            // when the grid is in Fill mode.
            if (tpGrid == ZalvoVio.enumerators.EnumTipoGrid.Incorreto)
            {
                textBoxColumn = new DataGridViewTextBoxColumn();
                textBoxColumn.HeaderText = "ERROS";
                textBoxColumn.Name = "erros";
                textBoxColumn.FillWeight = 1000;
                textBoxColumn.Width = 1000;
                grid.Columns.Add(textBoxColumn);
            }
        }
    }
}
