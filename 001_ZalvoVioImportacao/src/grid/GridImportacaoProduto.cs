/*
 * Builds the column layout of a WinForms DataGridView for product import rows. It adds eleven
 * columns in order: code, NCM, description, rate, unit, and start and end day/month/year. For
 * EnumTipoGrid.Correto, the grid is switched to Fill mode with auto-sized headers, so columns
 * share the visible width by FillWeight. For Incorreto, the grid's existing sizing modes are left
 * as they are, and an ERROS column is appended. A right-aligned style, prepared in the
 * constructor, is applied only to the rate column.
 */
using ZalvoVioImportacao.abstracts;
using System.Windows.Forms;

namespace ZalvoVioImportacao.grid
{
    public class GridImportacaoProduto : GridImportacao
    {
        private DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        public GridImportacaoProduto()
        {
            // Set once per instance, before motagrid runs; only VL ALIQUOTA uses this style.
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
        }

        public override void motagrid(DataGridView grid, ZalvoVio.enumerators.EnumTipoGrid tpGrid = ZalvoVio.enumerators.EnumTipoGrid.Correto)
        {
            // Only the correct layout changes the sizing modes. An error grid keeps whatever modes
            // it already had, so its look depends on how the caller configured it.
            if (tpGrid == ZalvoVio.enumerators.EnumTipoGrid.Correto)
            {
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }
            grid.Columns.Clear();

            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "CÓDIGO";
            textBoxColumn.Name = "cdProduto";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "NCM";
            textBoxColumn.Name = "ncm";
            grid.Columns.Add(textBoxColumn);

            // In Fill mode the widths are shared in proportion to FillWeight. The ten other
            // columns keep the default weight of 100, so the total is 1400, and description gets
            // 400/1400, about 29% of the grid width.
            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "DESCRIÇÃO";
            textBoxColumn.Name = "dsProduto";
            textBoxColumn.FillWeight = 400;
            textBoxColumn.Width = 400;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColumn.HeaderText = "VL ALIQUOTA";
            textBoxColumn.Name = "vlAliquota";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "UNID.";
            textBoxColumn.Name = "um";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "DIA INI.";
            textBoxColumn.Name = "diaInicial";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "MÊS INI.";
            textBoxColumn.Name = "mesInicial";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "ANO INI.";
            textBoxColumn.Name = "anoInicial";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "DIA FIM";
            textBoxColumn.Name = "diaFim";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "MÊS FIM";
            textBoxColumn.Name = "mesFim";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "ANO FIM";
            textBoxColumn.Name = "anoFim";
            grid.Columns.Add(textBoxColumn);

            // If the grid is already in Fill mode, ERROS adds a weight of 1000 and takes 1000 of
            // 2400. Otherwise its 1000-pixel Width applies.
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
