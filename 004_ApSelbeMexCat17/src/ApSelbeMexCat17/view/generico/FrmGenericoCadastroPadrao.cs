/*
 * Base Windows Forms screen for maintaining records, with a search tab and an edit tab plus a row
 * of six toolbar buttons whose enabled state tracks the current mode. Each button click calls a
 * virtual method (incluir, alterar, salvar, cancelar, excluir, fechar, pesquisar) that derived
 * forms can override. The base versions only set button states, clear pnlCadastro and switch tabs.
 * Search pages are taken out of bcPesquisa at construction into tabs, then added back or removed
 * as cklbConsulta items are checked. Item i of cklbConsulta therefore controls page i.
 * configuraComponentes runs on Shown, after every constructor has finished.
 */
using ApSelbeMexCat17.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalvoVio.entity;

namespace ApSelbeMexCat17.view.generico
{
    public partial class FrmGenericoCadastroPadrao : Form
    {
        /// <summary>
        /// Every search page removed from bcPesquisa, kept in original order and indexed by the
        /// position of its cklbConsulta item.
        /// </summary>
        protected TabPage[] tabs;

        public FrmGenericoCadastroPadrao()
        {
            InitializeComponent();
            new MoveTela(lblTituloForm, this);

            // Only pages already in bcPesquisa at this point are captured; pages added after this
            // call are not captured unless it is called again.
            preparaTabsPesquisa();
            // Start state: everything enabled except Salvar.
            buttonsEnabled(true, true, false, true, true, true);
            Util.limpaTela(pnlCadastro);
            tabGenerico.SelectedIndex = 0;
        }

        public void preparaTabsPesquisa()
        {
            // Sized to the current page count. The Clear below leaves bcPesquisa empty, so a page
            // shows only while its filter is checked.
            tabs = new TabPage[bcPesquisa.TabPages.Count];

            int indice = 0;

            foreach (TabPage tbp in bcPesquisa.TabPages)
            {
                tabs[indice++] = tbp;
            }

            bcPesquisa.TabPages.Clear();
        }

        /// <summary>
        /// Flags are positional: 0 Incluir, 1 Alterar, 2 Salvar, 3 Cancelar, 4 Excluir, 5 Fechar.
        /// Buttons past the last flag keep their state and extra flags are ignored, so
        /// buttonsEnabled(false, true) disables Incluir, enables Alterar and touches nothing else.
        /// </summary>
        public void buttonsEnabled(params bool[] botao)
        {
            for (int qtdBotoes = 0; qtdBotoes < botao.LongCount(); qtdBotoes++)
            {
                switch (qtdBotoes)
                {
                    case 0: btnIncluir.Enabled = botao[qtdBotoes]; break;
                    case 1: btnAlterar.Enabled = botao[qtdBotoes]; break;
                    case 2: btnSalvar.Enabled = botao[qtdBotoes]; break;
                    case 3: btnCancelar.Enabled = botao[qtdBotoes]; break;
                    case 4: btnExcluir.Enabled = botao[qtdBotoes]; break;
                    case 5: btnFechar.Enabled = botao[qtdBotoes]; break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Focuses the first direct child that is a TextBox, MaskedTextBox, ComboBox or CheckBox,
        /// in Controls order; nested controls are not searched, and nothing is focused if none
        /// matches.
        /// </summary>
        public static void selecionaControlPesquisa(Control control)
        {
            if (control is Panel)
            {
                Panel pnl = (Panel)control;
            }
            else if (control is TabControl)
            {
                TabControl tbt = (TabControl)control;
            }

            foreach (Control ctrl in control.Controls)
            {
                if ((ctrl is TextBox) || (ctrl is MaskedTextBox) ||
                    (ctrl is ComboBox) || (ctrl is CheckBox))
                {
                    ctrl.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Recurses through all descendants, so radio buttons inside group boxes or panels at any
        /// depth are unchecked too.
        /// </summary>
        public static void limpaRadioButtons(Control controlePai)
        {
            foreach (Control controle in controlePai.Controls)
            {
                //Se o controle possuir filhos, percorra-os!
                if (controle.HasChildren)
                {
                    limpaRadioButtons(controle);
                }

                if (controle is RadioButton)
                {
                    RadioButton rad = (RadioButton)controle;
                    rad.Checked = false;
                }
            }
        }

        /// <summary>
        /// Called from ItemCheck, which fires before the check state changes, so GetItemChecked
        /// returns the old state. True means the item is being unchecked: its page is cleared and
        /// removed. False means it is being checked: its page is appended and focused. Checking
        /// item 2 and then item 0 shows pages in the order [2, 0].
        /// </summary>
        public void selecionaTabPesquisa(int indice)
        {
            if (cklbConsulta.GetItemChecked(indice))
            {
                Util.limpaTela(tabs[indice]);
                limpaRadioButtons(tabs[indice]);
                bcPesquisa.TabPages.Remove(tabs[indice]);
            }
            else
            {
                bcPesquisa.TabPages.Add(tabs[indice]);
                selecionaControlPesquisa(tabs[indice]);
            }

            bcPesquisa.Refresh();

            // Search is possible only while at least one filter page is shown.
            if (bcPesquisa.TabPages.Count > 0)
            {
                btnPesquisa.Enabled = true;
            }
            else
            {
                btnPesquisa.Enabled = false;
            }
        }

        public virtual void configuraComponentes()
        {
        }

        public void setQtdRegistros(int qtdRegistros)
        {
            lblQtdRegistros.Text = "Total Registros: " + qtdRegistros;
        }

        #region MéTODOS VIRTUAIS DOS BOTõES

        /// <summary>
        /// Only Salvar, Cancelar and Fechar stay enabled; index 1 is tabCadastro because
        /// tabPesquisa was added to tabGenerico first.
        /// </summary>
        public virtual void incluir()
        {
            buttonsEnabled(false, false, true, true, false, true);
            Util.limpaTela(pnlCadastro);
            tabGenerico.SelectedIndex = 1;
        }

        public virtual void alterar()
        {
            // Same button state as incluir, but pnlCadastro is left as it is.
            buttonsEnabled(false, false, true, true, false, true);
            tabGenerico.SelectedIndex = 1;
        }
        public virtual void salvar()
        {
            buttonsEnabled(true, true, false, true, true, true);
            tabGenerico.SelectedIndex = 0;

            // Focus is skipped when the button cannot take focus, such as while it is hidden or
            // disabled.
            if (btnIncluir.CanFocus)
            {
                btnIncluir.Focus();
            }
        }

        public virtual void cancelar()
        {
            buttonsEnabled(true, true, false, true, true, true);
            Util.limpaTela(pnlCadastro);
            tabGenerico.SelectedIndex = 0;

            if (btnIncluir.CanFocus)
            {
                btnIncluir.Focus();
            }
        }

        public virtual void excluir()
        {
            buttonsEnabled(true, true, false, true, true, true);
            tabGenerico.SelectedIndex = 0;

            if (btnIncluir.CanFocus)
            {
                btnIncluir.Focus();
            }
        }

        public virtual void fechar()
        {
            this.Close();
        }

        #endregion

        #region MÉTODOS VIRTUAIS PADRãO

        public virtual void pesquisar()
        {
        }

        #endregion
        

        #region EVENTOS DO FORM

        private void FrmGenericoCadastroPadrao_Shown(object sender, EventArgs e)
        {
            configuraComponentes();
        }

        private void cklbConsulta_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            selecionaTabPesquisa(e.Index);
        }

        private void frmGenerico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)   
            {
                // Enter moves to the next tab stop, and Shift+Enter to the previous one, wrapping
                // at the ends. This works because KeyPreview lets the form see keys first;
                // SuppressKeyPress keeps the Enter from reaching the focused control.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);    
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region Eventos dos Botões

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            incluir();
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            alterar();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            salvar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            excluir();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            fechar();
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        #endregion
        #region Efeitos da Tela

        private void btnIncluir_VisibleChanged(object sender, EventArgs e)
        {
            pnlIncluir.Visible = btnIncluir.Visible;
        }

        private void btnAlterar_VisibleChanged(object sender, EventArgs e)
        {
            pnlAlterar.Visible = btnIncluir.Visible;
        }

        private void btnExcluir_VisibleChanged(object sender, EventArgs e)
        {
            pnlExluir.Visible = btnIncluir.Visible;
        }

        #endregion

        #region Efeitos do Cabeçalho da Tela
        private void lblTituloForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The form has no control box, so double-clicking the title label is how it toggles
            // between maximized and normal.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
        }
        #endregion


    
    }
}
