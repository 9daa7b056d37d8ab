/*
 * Base form for master-detail editing screens, with a search tab at index 0 and an edit tab at
 * index 1 of tabGenerico. The constructor keeps the search filter pages in tabs and then empties
 * bcPesquisa, so ticking an item in cklbConsulta shows the page with the same index and unticking
 * hides and clears it. Master and detail buttons are switched through positional bool arrays. Each
 * button click calls a virtual method: the base versions only move between tabs and set button
 * states, and a derived form overrides them to load, save or delete data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ApSelbeMexCat17.Classes;

namespace ApSelbeMexCat17.view.generico
{
    public partial class FrmGenericoMestreDetalhe : Form
    {
        /// <summary>
        /// Pages taken out of bcPesquisa; selecionaTabPesquisa uses the checked-list index here, so
        /// cklbConsulta items must be in the same order as these pages.
        /// </summary>
        protected TabPage[] tabs;
        /// <summary>
        /// Starts as Mes, matching rdbMesPeriodo, which is checked in the designer.
        /// </summary>
        protected EnumFiltroPeriodoPesquisa filtroPeriodoPesquisa;

        /// <summary>
        /// Order matters: controls must exist before preparaTabsPesquisa reads bcPesquisa and
        /// before the buttons are toggled. This designer adds no pages to bcPesquisa, so tabs has
        /// length zero here unless preparaTabsPesquisa is called again after pages are added.
        /// </summary>
        public FrmGenericoMestreDetalhe()
        {
            InitializeComponent();
            preparaTabsPesquisa();
            // Initial browse state: every master button is enabled except Salvar.
            buttonsMestreEnabled(true, true, false, true, true, true);
            buttonsDetalhesEnabled(true, true, false, true, true);
            Util.limpaTela(pnlCadastro);
            tabGenerico.SelectedIndex = 0;
            filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Mes;
            new MoveTela(lblTituloForm, this);
        }

        public void preparaTabsPesquisa()
        {
            // References are copied before Clear because Clear detaches the pages, and they are
            // needed later to add them back.
            tabs = new TabPage[bcPesquisa.TabPages.Count];

            //Salva as TApages da Pesquisa
            int i = 0;
            foreach (TabPage t in bcPesquisa.TabPages)
            {
                tabs[i++] = t;
            }

            //Remove todas as TabPages
            bcPesquisa.TabPages.Clear();
        }

        /// <summary>
        /// Flags are positional: Incluir, Alterar, Salvar, Cancelar, Excluir, Fechar. Buttons past
        /// the last argument keep their state, and extra arguments are ignored. For example,
        /// (false, true) disables Incluir, enables Alterar, and leaves the other four unchanged.
        /// </summary>
        public void buttonsMestreEnabled(params bool[] botaoMestre)
        {
            for (int i = 0; i < botaoMestre.LongCount(); i++)
            {
                if (i == 0) btnIncluirMestre.Enabled = botaoMestre[i];
                else if (i == 1) btnAlterarMestre.Enabled = botaoMestre[i];
                else if (i == 2) btnSalvarMestre.Enabled = botaoMestre[i];
                else if (i == 3) btnCancelarMestre.Enabled = botaoMestre[i];
                else if (i == 4) btnExcluirMestre.Enabled = botaoMestre[i];
                else if (i == 5) btnFechar.Enabled = botaoMestre[i];
            }
        }

        /// <summary>
        /// Same positional scheme with five flags: Incluir, Alterar, Salvar, Cancelar, Excluir.
        /// </summary>
        public void buttonsDetalhesEnabled(params bool[] botaoDetalhes)
        {
            for (int i = 0; i < botaoDetalhes.LongCount(); i++)
            {
                if (i == 0) btnIncluirDetalhes.Enabled = botaoDetalhes[i];
                else if (i == 1) btnAlterarDetalhes.Enabled = botaoDetalhes[i];
                else if (i == 2) btnSalvarDetalhes.Enabled = botaoDetalhes[i];
                else if (i == 3) btnCancelarDetalhes.Enabled = botaoDetalhes[i];
                else if (i == 4) btnExcluirDetalhes.Enabled = botaoDetalhes[i];
            }
        }

        /// <summary>
        /// Only looks at direct children, in Controls order, and focuses the first input control it
        /// finds. If there is none, focus does not move.
        /// </summary>
        public static void selecionaControlPesquisa(Control control)
        {
            foreach (Control item in control.Controls)
            {
                if (item is TextBox || item is MaskedTextBox || item is ComboBox || item is CheckBox)
                {
                    item.Focus();
                    break;
                }
            }
        }

        /// <summary>
        /// Recurses into every container, so radio buttons at any depth are unchecked.
        /// </summary>
        public static void limpaRadioButtons(Control controlePai)
        {
            foreach (Control item in controlePai.Controls)
            {
                if (item.HasChildren)
                {
                    limpaRadioButtons(item);
                }

                if (item is RadioButton)
                    ((RadioButton)item).Checked = false;
            }
        }

        /// <summary>
        /// Runs from ItemCheck, which fires before the check state changes, so GetItemChecked
        /// returns the old state. If item 2 was unchecked, it reads false and the page is added. If
        /// it was checked, the user is unticking it and the page is removed.
        /// </summary>
        public void selecionaTabPesquisa(int indice)
        {
            if (cklbConsulta.GetItemChecked(indice))
            {
                // Fields are cleared before the page is hidden, so ticking the filter again shows
                // an empty page.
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

            // Search is allowed only while at least one filter page is visible.
            if (bcPesquisa.TabPages.Count > 0)
            {
                btnPesquisa.Enabled = true;
            }
            else
            {
                btnPesquisa.Enabled = false;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the radio losing the check and the one gaining it, so this
        /// runs twice per switch; both runs read the same final states. If no radio is checked, the
        /// value stays as it was.
        /// </summary>
        public void selecionaFiltroPeriodo()
        {
            if (rdbTodos.Checked)
                filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Todos;
            else if (rdbAnoPeriodo.Checked)
                filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Ano;
            else if (rdbMesPeriodo.Checked)
                filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Mes;
        }

        /// <summary>
        /// Edit state: only Salvar, Cancelar and Fechar stay enabled, and the form switches to the
        /// Cadastro tab.
        /// </summary>
        public virtual void incluirMestre()
        {
            buttonsMestreEnabled(false, false, true, true, false, true);
            Util.limpaTela(pnlCadastro);
            tabGenerico.SelectedIndex = 1;
        }

        public virtual void alterarMestre()
        {
            buttonsMestreEnabled(false, false, true, true, false, true);
            tabGenerico.SelectedIndex = 1;
        }

        /// <summary>
        /// The base version stores nothing; it only restores the browse buttons and returns to the
        /// search tab.
        /// </summary>
        public virtual void salvarMestre()
        {
            buttonsMestreEnabled(true, true, false, true, true, true);
            tabGenerico.SelectedIndex = 0;

            // CanFocus is false while the button is hidden or disabled, so focus is only moved
            // when it can land there.
            if (btnIncluirMestre.CanFocus)
                btnIncluirMestre.Focus();
        }

        public virtual void cancelarMestre()
        {
            buttonsMestreEnabled(true, true, false, true, true, true);
            Util.limpaTela(pnlCadastro);
            tabGenerico.SelectedIndex = 0;

            if (btnIncluirMestre.CanFocus)
                btnIncluirMestre.Focus();
        }

        public virtual void excluirMestre()
        {
            buttonsMestreEnabled(true, true, false, true, true, true);
            tabGenerico.SelectedIndex = 0;

            if (btnIncluirMestre.CanFocus)
                btnIncluirMestre.Focus();
        }

        public virtual void fechar()
        {
            this.Close();
        }

        /// <summary>
        /// Called by btnPesquisa; it does nothing until a derived form overrides it.
        /// </summary>
        public virtual void pesquisarMestre()
        { 
        
        }

        /// <summary>
        /// gpbDetalhes is disabled in the designer and is enabled only while a detail is being
        /// added or edited.
        /// </summary>
        public virtual void incluirDetalhes()
        {
            buttonsDetalhesEnabled(false, false, true, true, false);
            gpbDetalhes.Enabled = true;
            Util.limpaTela(gpbDetalhes);
        }

        public virtual void alterarDetalhes()
        {
            buttonsDetalhesEnabled(false, false, true, true, false);
            gpbDetalhes.Enabled = true;
        }

        public virtual void salvarDetalhes()
        {
            buttonsDetalhesEnabled(true, true, false, true, true);

            if (btnIncluirDetalhes.CanFocus)
                btnIncluirDetalhes.Focus();

            gpbDetalhes.Enabled = false;
            Util.limpaTela(gpbDetalhes);
        }

        /// <summary>
        /// Unlike salvarDetalhes and excluirDetalhes, this does not clear the detail fields. Their
        /// values stay visible in the disabled group.
        /// </summary>
        public virtual void cancelarDetalhes()
        {
            buttonsDetalhesEnabled(true, true, false, true, true);

            if (btnIncluirDetalhes.CanFocus)
                btnIncluirDetalhes.Focus();
            gpbDetalhes.Enabled = false;
        }

        public virtual void excluirDetalhes()
        {
            buttonsDetalhesEnabled(true, true, false, true, true);

            if (btnIncluirDetalhes.CanFocus)
                btnIncluirDetalhes.Focus();
            gpbDetalhes.Enabled = false;
            Util.limpaTela(gpbDetalhes);
        }

        /// <summary>
        /// Empty hook that receives the master id; nothing in this class calls it.
        /// </summary>
        public virtual void preencherGridDetalhesPesquisa(int idMestre)
        { 
        }

        public virtual void preencherGridDetalhesCadastro(int idMestre)
        { 
        }

        private void cklbConsulta_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            selecionaTabPesquisa(cklbConsulta.SelectedIndex);
        }

        /// <summary>
        /// KeyPreview lets the form see Enter before the focused control does. Enter moves to the
        /// next tab stop, Shift+Enter to the previous one, and SuppressKeyPress keeps the control
        /// from also receiving the key.
        /// </summary>
        private void frmGenerico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                e.SuppressKeyPress = true;
            }
        }

        #region Eventos dos Botões

        private void btnIncluirMestre_Click(object sender, EventArgs e)
        {
            incluirMestre();
        }

        private void btnAlterarMestre_Click(object sender, EventArgs e)
        {
            alterarMestre();
        }

        private void btnSalvarMestre_Click(object sender, EventArgs e)
        {
            salvarMestre();
        }

        private void btnCancelarMestre_Click(object sender, EventArgs e)
        {
            cancelarMestre();
        }

        private void btnExcluirMestre_Click(object sender, EventArgs e)
        {
            excluirMestre();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            fechar();
        }
        
        private void btnIncluirItem_Click(object sender, EventArgs e)
        {
            incluirDetalhes();
        }

        private void btnAlterarDetalhes_Click(object sender, EventArgs e)
        {
            alterarDetalhes();
        }

        private void btnSalvarDetalhes_Click(object sender, EventArgs e)
        {
            salvarDetalhes();
        }

        private void btnCancelarDetalhes_Click(object sender, EventArgs e)
        {
            cancelarDetalhes();
        }

        private void btnExcluirDetalhes_Click(object sender, EventArgs e)
        {
            excluirDetalhes();
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisarMestre();
        }

        #endregion Eventos dos Botões

        private void btnIncluirMestre_VisibleChanged(object sender, EventArgs e)
        {
            pnlIncluir.Visible = btnIncluirMestre.Visible;
        }

        private void btnAlterarMestre_VisibleChanged(object sender, EventArgs e)
        {
            pnlAlterar.Visible = btnIncluirMestre.Visible;
        }

        private void btnExcluirMestre_VisibleChanged(object sender, EventArgs e)
        {
            pnlExluir.Visible = btnIncluirMestre.Visible;
        }

        private void rdbTodos_CheckedChanged(object sender, EventArgs e)
        {
            selecionaFiltroPeriodo();
        }

        private void rdbAnoPeriodo_CheckedChanged(object sender, EventArgs e)
        {
            selecionaFiltroPeriodo();
        }

        private void rdbMesPeriodo_CheckedChanged(object sender, EventArgs e)
        {
            selecionaFiltroPeriodo();
        }

        /// <summary>
        /// Double-clicking the title toggles between maximized and normal. Any state other than
        /// Normal, including Minimized, goes back to Normal.
        /// </summary>
        private void lblTituloForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;
            else
                WindowState = FormWindowState.Normal;
        }
    }
}
