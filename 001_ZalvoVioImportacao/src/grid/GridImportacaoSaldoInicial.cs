/*
 * Builds the columns of the grid that shows imported initial-balance rows: the day, month and year
 * of the balance, quantity, two value bases and product code. An error column is added when the
 * grid shows rejected rows. The Correto layout stretches its columns by fill weight; any other
 * layout keeps fixed pixel widths.
 */
using System.Windows.Forms;

using ZalvoVio.abstracts;
using ZalvoVio.bll;
using ZalvoVio.model;
using ZalvoVio.enumerators;

using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;

namespace ZalvoVioImportacao.grid
{
    public class GridImportacaoSaldoInicial : GridImportacao
    {
        /// <summary>
        /// Top-right alignment given to the quantity and value columns, so numbers line up on the
        /// right.
        /// </summary>
        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();

        public GridImportacaoSaldoInicial()
        {
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;  
        }

        public override void motagrid(DataGridView grid, ZalvoVio.enumerators.EnumTipoGrid tpGrid = ZalvoVio.enumerators.EnumTipoGrid.Correto)
        {
            // Fixed widths and a fixed header height are the defaults. Only the Correto grid
            // switches to filling the width and auto-sizing its headers.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            if (tpGrid == ZalvoVio.enumerators.EnumTipoGrid.Correto)
            {
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }
            // Clearing first lets the same grid be rebuilt for either type without piling up
            // columns.
            grid.Columns.Clear();

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "DIA";
            col1.Name = "dtSaldo";              
            // In Fill mode the width is shared by FillWeight. The Correto weights sum to 600, so
            // this column gets 40/600 of the width, about 7%. Width only applies in None mode.
            col1.FillWeight = 40;
            col1.Width = 40;
            grid.Columns.Add(col1);

            col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "MÊS";
            col1.Name = "dtSaldo";              
            col1.FillWeight = 40;
            col1.Width = 40;
            grid.Columns.Add(col1);

            col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "ANO";
            col1.Name = "dtSaldo";              
            col1.FillWeight = 50;
            col1.Width = 40;
            grid.Columns.Add(col1);

            col1 = new DataGridViewTextBoxColumn();
            col1.DefaultCellStyle = dataGridViewCellStyle;
            col1.HeaderText = "QTDE SALDO";
            col1.Name = "qtdSaldoAnt";             
            col1.FillWeight = 120;
            col1.Width = 120;
            grid.Columns.Add(col1);            

            col1 = new DataGridViewTextBoxColumn();
            col1.DefaultCellStyle = dataGridViewCellStyle;
            col1.HeaderText = "VL BASE ICMS";
            col1.Name = "vlBaseCalcIcms";              
            col1.FillWeight = 120;
            col1.Width = 120;
            grid.Columns.Add(col1);

            col1 = new DataGridViewTextBoxColumn();
            col1.DefaultCellStyle = dataGridViewCellStyle;
            col1.HeaderText = "VL BASE PROP."; ;
            col1.Name = "vlBaseOpProp";              
            col1.FillWeight = 130;
            col1.Width = 130;
            grid.Columns.Add(col1);

            col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "PRODUTO";
            col1.Name = "cdProduto";              
            col1.FillWeight = 100;
            col1.Width = 100;
            grid.Columns.Add(col1);            

            // Se for gerar o grid pra impressão então cria coluna com erro
            if (tpGrid == ZalvoVio.enumerators.EnumTipoGrid.Incorreto)
            {
                col1 = new DataGridViewTextBoxColumn();
                col1.HeaderText = "ERROS";
                col1.Name = "erros";
                col1.FillWeight = 1000;
                col1.Width = 1000;
                grid.Columns.Add(col1);
            }
        }
    }
}
