/*
 * Builds the column layout of a WinForms DataGridView for outgoing-invoice import rows. The layout
 * follows the incoming-invoice one through the CFOP columns. It then adds a single base-value
 * column, UF, a REDUÇÃO Z counter column (rdz) and an ESPÉCIE column (spc). A right-aligned cell
 * style, prepared once in the constructor, is shared by note number, quantity, base value, UF, rdz
 * and spc. Autosizing is disabled and most columns take the default width. An ERROS column is
 * appended only for EnumTipoGrid.Incorreto.
 */
using ZalvoVioImportacao.abstracts;
using System.Windows.Forms;

namespace ZalvoVioImportacao.grid
{
    public class GridImportacaoNfSaida : GridImportacao
    {
        /// <summary>
        /// Created with each instance, so every grid built by this object reuses the same alignment
        /// settings.
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        public GridImportacaoNfSaida()
        {
            // TopRight alignment is set once here, before motagrid can use the style.
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
        }
        public override void motagrid(DataGridView grid, ZalvoVio.enumerators.EnumTipoGrid tpGrid = ZalvoVio.enumerators.EnumTipoGrid.Correto)
        {
            // Autosizing is off, so columns without an explicit Width stay at the default 100
            // pixels, whatever the cell content.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Clearing first lets the method rebuild the layout on a grid that already has
            // columns, instead of stacking a second set.
            grid.Columns.Clear();

            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "CNPJ";
            textBoxColumn.Name = "cnpj";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "SÉRIE";
            textBoxColumn.Name = "serie";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColumn.HeaderText = "Nº NOTA";
            textBoxColumn.Name = "nrNota";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "DIA";
            textBoxColumn.Name = "diaInicial";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "MÊS";
            textBoxColumn.Name = "mesInicial";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "ANO";
            textBoxColumn.Name = "anoInicial";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "PRODUTO";
            textBoxColumn.Name = "produto";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColumn.HeaderText = "QTDE PRODUTO";
            textBoxColumn.Name = "produto";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "CFOP";
            textBoxColumn.Name = "cfop";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "CFOP COMPl";
            textBoxColumn.Name = "cfopComplemento";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColumn.HeaderText = "VL BASE CALC SAI";
            // The column keeps the key vlBaseCalcSt even though its caption reads VL BASE CALC
            // SAI, so name-based lookups must use vlBaseCalcSt.
            textBoxColumn.Name = "vlBaseCalcSt";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColumn.HeaderText = "UF";
            textBoxColumn.Name = "uf";
            grid.Columns.Add(textBoxColumn);

            // The last two data columns have the short keys rdz and spc. They correspond to
            // NfSaidaImportacao's numeroContadorReducaoZ and especie only by caption; the names
            // differ.
            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColumn.HeaderText = "REDUÇÃO Z";
            textBoxColumn.Name = "rdz";
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = dataGridViewCellStyle;
            textBoxColumn.HeaderText = "ESPÉCIE";
            textBoxColumn.Name = "spc";
            grid.Columns.Add(textBoxColumn);

            // Correct grids end with 14 columns; with Incorreto a fifteenth column, 1000 pixels
            // wide, is added for error text.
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
