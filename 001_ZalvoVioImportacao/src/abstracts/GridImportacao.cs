using ZalvoVio.enumerators;
using System.Windows.Forms;
using System.Drawing;

namespace ZalvoVioImportacao.abstracts
{
    /// <summary>
    /// Base class for building the result grids of each import type.
    /// </summary>
    public abstract class GridImportacao
    {
        /// <summary>
        /// Metodo abstrado para forçar a implementação do metodo  "motagrid" dos 
        /// arquivos referenetes as classes que herdarão.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="tpGrid"></param>
        public abstract void motagrid(DataGridView grid, EnumTipoGrid tpGrid = EnumTipoGrid.Correto);
       

        /// <summary>
        /// Makes the grid read-only, single-select, with no header column and no new-row line,
        /// anchored on all four sides. It returns a light grey style with white selected text that
        /// the caller applies to rows.
        /// </summary>
        public static DataGridViewCellStyle configuracaoPadraoDataGridView(DataGridView dataGridView)
        {
            DataGridViewCellStyle backColorPadrao = new DataGridViewCellStyle();
            backColorPadrao.BackColor = Color.FromArgb(224, 224, 224);
            backColorPadrao.SelectionForeColor = Color.White;
            
            dataGridView.RowHeadersVisible = false; //Remove o cabeçalho
            dataGridView.AllowUserToAddRows = false; //Da a anilão de apagar a última linha cinza que aparece no final do grid
            dataGridView.MultiSelect = false; //Permite ou não selecionar multiplas colunas no grid
            dataGridView.ReadOnly = true; //Remove a opção de edição por parte do usuário.
            dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView.AllowUserToAddRows = false;

            return backColorPadrao;
           
        }
    }
}
