/*
 * Builds the column layout of a WinForms DataGridView for supplier/client import rows, with fixed
 * pixel widths and no automatic resizing. motagrid empties the grid's columns, then adds sixteen
 * text columns in a set order: code, company name, address parts, phone parts, registration type,
 * CNPJ and state registration. When called with EnumTipoGrid.Incorreto it adds a wide ERROS column
 * as the last column. The default argument is Correto, so a bare call gives the layout without
 * errors. Many column names match the property names of ForCliImportacao (cdFoCli, razaoSocial,
 * cnpj, inscEstadual).
 */
using ZalvoVio.enumerators;
using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;
using System.Windows.Forms;

namespace ZalvoVioImportacao.grid
{
    public class GridImportacaoForCli : GridImportacao
    {
        public override void motagrid(DataGridView grid, EnumTipoGrid tpGrid = EnumTipoGrid.Correto)
        {
            // With AutoSizeColumnsMode None, each column's Width sets its pixel size. The
            // FillWeight values assigned below only matter if the grid is later switched to Fill
            // mode.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Clearing first makes the method safe to call again on the same grid: switching
            // between the Correto and Incorreto layouts rebuilds the columns instead of appending
            // a second set.
            grid.Columns.Clear();

            // Column Name is the key for Cells["..."] lookups, while HeaderText is only the
            // caption the user sees. The same pattern repeats for every column below.
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "CÓDIGO";
            textBoxColumn.Name = "cdFoCli";
            textBoxColumn.FillWeight = 100;
            textBoxColumn.Width = 100;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "RAZÃO SOCIAL";
            textBoxColumn.Name = "razaoSocial";
            // Company name is the widest data column, at 300 pixels, three times the 100 used for
            // most fields.
            textBoxColumn.FillWeight = 300;
            textBoxColumn.Width = 300;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "ENDEREÇO";
            textBoxColumn.Name = "logradouro";
            textBoxColumn.FillWeight = 200;
            textBoxColumn.Width = 200;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "Nº";
            textBoxColumn.Name = "nrLogradouro";
            textBoxColumn.FillWeight = 80;
            textBoxColumn.Width = 80;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "COMPLEM.";
            textBoxColumn.Name = "complemento";
            textBoxColumn.FillWeight = 100;
            textBoxColumn.Width = 100;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "BAIRRO";
            textBoxColumn.Name = "bairro";
            textBoxColumn.FillWeight = 100;
            textBoxColumn.Width = 100;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "MUNICIPIO";
            // The key is spelled "minicipio", so any lookup of this cell by name must use that
            // exact spelling.
            textBoxColumn.Name = "minicipio";
            textBoxColumn.FillWeight = 100;
            textBoxColumn.Width = 100;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "UF";
            textBoxColumn.Name = "uf";
            textBoxColumn.FillWeight = 60;
            textBoxColumn.Width = 60;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "CEP";
            textBoxColumn.Name = "cep";
            textBoxColumn.FillWeight = 70;
            textBoxColumn.Width = 70;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "DDD";
            textBoxColumn.Name = "ddd";
            textBoxColumn.FillWeight = 60;
            textBoxColumn.Width = 60;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "TELEFONE";
            textBoxColumn.Name = "telefone";
            textBoxColumn.FillWeight = 80;
            textBoxColumn.Width = 80;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "RAMAL";
            textBoxColumn.Name = "ramal";
            textBoxColumn.FillWeight = 80;
            textBoxColumn.Width = 80;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "FAX";
            textBoxColumn.Name = "fax";
            textBoxColumn.FillWeight = 60;
            textBoxColumn.Width = 60;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "TIPO INSC";
            textBoxColumn.Name = "tpInscricao";
            textBoxColumn.FillWeight = 60;
            textBoxColumn.Width = 60;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "CNPJ";
            textBoxColumn.Name = "cnpj";
            textBoxColumn.FillWeight = 100;
            textBoxColumn.Width = 100;
            grid.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "INSC. ESTADUAL";
            textBoxColumn.Name = "inscEstadual";
            textBoxColumn.FillWeight = 100;
            textBoxColumn.Width = 100;
            grid.Columns.Add(textBoxColumn);

            // Only the error layout gets this column, so a correct grid has 16 columns (1650
            // pixels in total: 100+300+200+80+100+100+100+60+70+60+80+80+60+60+100+100). An
            // incorrect grid has 17 columns, with 1000 more pixels for ERROS, 2650 in all.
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
