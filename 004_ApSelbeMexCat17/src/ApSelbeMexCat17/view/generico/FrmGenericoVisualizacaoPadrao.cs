/*
 * Gives a borderless form a shared CRUD toolbar and a search area whose tab pages appear and
 * disappear as filters are ticked. The constructor builds the controls, hooks title-bar dragging,
 * moves every design-time tab page into the tabs array and sets the initial button state. Toolbar
 * clicks go to virtual methods that derived forms override; the base versions only switch which
 * buttons are enabled. Ticking a filter item calls selecionaTabPesquisa, which adds or removes the
 * tab page stored at that index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalvoVio.entity;
using ApSelbeMexCat17.Classes;


namespace ApSelbeMexCat17.view.generico
{
    public partial class FrmGenericoVisualizacaoPadrao : Form
    {
        /// <summary>
        /// Holds the design-time tab pages in their original order, so a page can be shown again
        /// after being removed from bcPesquisa.
        /// </summary>
        protected TabPage[] tabs;

        public FrmGenericoVisualizacaoPadrao()
        {
            // Must run first, because MoveTela and preparaTabsPesquisa use lblTituloForm and
            // bcPesquisa.
            InitializeComponent();
            new MoveTela(lblTituloForm, this);
            preparaTabsPesquisa();
            // Starts in browsing state: every button is enabled except Salvar.
            buttonsEnabled(true, true, false, true, true, true);
        }
        /// <summary>
        /// Preenche um vetor com os TabsPage
        /// </summary>
        public void preparaTabsPesquisa()
        {
            // Item i of cklbConsulta is later mapped to tabs[i], so the designer order of the tab
            // pages must match the order of the checklist items.
            tabs = new TabPage[bcPesquisa.TabPages.Count];
            int i = 0;
            foreach (TabPage tab in bcPesquisa.TabPages)
            {
                tabs[i++] = tab;
            }
            // Clears the tab pages so the search area starts empty until a filter is ticked.
            bcPesquisa.TabPages.Clear();
        }
        /// <summary>
        /// Define os estados dos botões, caso não seja passado o parâmetro, o padrão é false;
        /// </summary>
        /// <param name="botao">[0]btnIncluir, [1]btnAlterar, [2]btnSalvar, [3]btnCancelar, [4]btnExcluir, [5]btnFechar</param>
        public void buttonsEnabled(params Boolean[] botao)
        {
            // Only the values passed are applied, and a button with no value keeps its current
            // state. For example, buttonsEnabled(false, true) changes only Incluir and Alterar.
            // Any value after the sixth is ignored.
            for (int i = 0; i < botao.LongCount(); i++)
            {
                if (i == 0)
                    btnIncluir.Enabled = botao[i];
                else if (i == 1)
                    btnAlterar.Enabled = botao[i];
                else if (i == 2)
                    btnSalvar.Enabled = botao[i];
                else if (i == 3)
                    btnCancelar.Enabled = botao[i];
                else if (i == 4)
                    btnExcluir.Enabled = botao[i];
                else if (i == 5)
                    btnFechar.Enabled = botao[i];
            }
        }

        /// <summary>
        /// Selecina o campo para pesquisar rapidamente
        /// </summary>
        /// <param name="control"></param>
        public static void selecionaControlPesquisa(Control control)
        {
            // Each branch gives focus to the first direct child that is a TextBox, MaskedTextBox,
            // ComboBox or CheckBox. Nested children are not searched, and nothing happens if no
            // such child exists.
            if (control is Panel)
            {
                Panel pn = (Panel)control;
                foreach (Control ctrl in control.Controls )
                {
                    if (ctrl is TextBox ||
                        ctrl is MaskedTextBox ||
                        ctrl is ComboBox ||
                        ctrl is CheckBox)
                    {
                        ctrl.Focus();
                        break;
                    }
                }
            }
            else if (control is TabControl)
            {
                TabControl tc = (TabControl)control;
                foreach (Control ctrl in control.Controls)
                {
                    if (ctrl is TextBox ||
                        ctrl is MaskedTextBox ||
                        ctrl is ComboBox ||
                        ctrl is CheckBox)
                    {
                        ctrl.Focus();
                        break;
                    }
                }
            }
            else
            {
                foreach (Control ctrl in control.Controls)
                {
                    if (ctrl is TextBox ||
                        ctrl is MaskedTextBox ||
                        ctrl is ComboBox ||
                        ctrl is CheckBox)
                    {
                        ctrl.Focus();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Pecorre as tabspage recursivamente e desmarca todos os radiobuttons
        /// </summary>
        /// <param name="controlePai"></param>
        public static void limpaRadioButtons(Control controlePai)
        {
            // Recurses depth-first, so radio buttons inside group boxes or panels at any depth are
            // cleared too.
            foreach (Control ctrl in controlePai.Controls)
            {
                if (ctrl.HasChildren)
                    limpaRadioButtons(ctrl);

                if (ctrl is RadioButton)
                    ((RadioButton)ctrl).Checked = false;
            }
        }
        /// <summary>
        /// Adiciona e remove a tabpage referente ao checkList
        /// </summary>
        /// <param name="indice"></param> Índice do checklist para a mesma tath do tabpage
        public void selecionaTabPesquisa(int indice)
        {
            // ItemCheck fires before the new check state is applied, so true here means the item
            // is being unticked. In that case the page is cleared and hidden; otherwise it is
            // shown and a field on it gets focus.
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
            // Searching is allowed only while at least one filter tab is visible.
            if (bcPesquisa.TabPages.Count > 0)
            {
                btnPesquisa.Enabled = true;
            }
            else
            {
                btnPesquisa.Enabled = false;
            }
        }

        public virtual void incluir()
        {
            // Editing state: only Salvar, Cancelar and Fechar stay enabled until the edit is saved
            // or cancelled.
            buttonsEnabled(false, false, true, true, false, true);
        }

        public virtual void alterar()
        {
            buttonsEnabled(false, false, true, true, false, true);
        }

        public virtual void salvar()
        {
            buttonsEnabled(true, true, false, true, true, true);
            // The CanFocus check skips the focus call when btnIncluir is disabled or hidden, for
            // example after a derived form changes it.
            if (btnIncluir.CanFocus)
                btnIncluir.Focus();
        }

        public virtual void cancelar()
        {
            buttonsEnabled(true, true, false, true, true, true);
            if (btnIncluir.CanFocus)
                btnIncluir.Focus();
        }

        public virtual void excluir()
        {
            buttonsEnabled(true, true, false, true, true, true);
            if (btnIncluir.CanFocus)
                btnIncluir.Focus();
        }

        public virtual void fechar()
        {
            this.Close();
        }

        /// <summary>
        /// The base version does nothing. btnPesquisa calls it with the default empty string, and
        /// derived forms override it to run the search.
        /// </summary>
        public virtual void pesquisar(string nrLogCadastro = "")
        {
        }

        private void cklbConsulta_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            selecionaTabPesquisa(e.Index);
        }

        private void frmGenerico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves to the next control and Shift+Enter moves to the previous one.
                // Suppressing the key press stops the focused control from also handling Enter.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                e.SuppressKeyPress = true;
            }
        }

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

        private void lblTituloForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the title label switches between maximized and normal. Dragging the
            // same label moves the form through MoveTela.
            if (this.WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
            else
                this.WindowState = FormWindowState.Normal;
        }
    }
}
