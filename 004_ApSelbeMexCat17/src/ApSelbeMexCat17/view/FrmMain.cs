/*
 * Restores the last saved period into the static PeriodoSelecionado on load, then keeps the menu
 * off until a login through UsuarioBll succeeds. After login it fills the company list and, if the
 * restored company is still listed and selected, runs it through selecionaPeriodo again; if no
 * company is registered, it opens the company form instead. selecionaPeriodo is the only place
 * here that stores a chosen company: it writes PeriodoSelecionado, saves it to the period file and
 * closes open child windows. habilitaTela and atualizaStatus read that shared state to decide
 * which menus are enabled and what the title shows.
 */
using ApSelbeMexCat17.view.relatorios;
using System;
using System.Linq;
using System.Windows.Forms;
using ZalvoVio.bll;
using ZalvoVio.dao.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;

namespace ApSelbeMexCat17.view
{
    /// <summary>
    /// The program's main window: an MDI container that logs the user in, takes the company and the
    /// period every screen works on, and opens the screens from its menu.
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The period file and the magnetic files live in the program's folder.
            Util.caminhoAplicacao = Application.StartupPath;
            // Runs after caminhoAplicacao is set, because the period file is read from the
            // program's folder; it fills the static PeriodoSelecionado that every other method
            // here reads.
            PeriodoSelecionado.LeXmlPreenchePeriodoSelecionado();
            cmbMes.DataSource = Enum.GetValues(typeof(EnumMes));
            // If the current year is N, the year box accepts up to N+1. Its Minimum comes from the
            // designer.
            nudAno.Maximum = DateTime.Now.Year + 1;
            // A NumericUpDown throws when Value is set outside Minimum..Maximum, so a restored
            // year out of range is not assigned; the current month and year are shown instead.
            if (PeriodoSelecionado.Ano >= nudAno.Minimum && PeriodoSelecionado.Ano <= nudAno.Maximum)
            {
                cmbMes.SelectedItem = PeriodoSelecionado.Mes;
                nudAno.Value = PeriodoSelecionado.Ano;
            }
            else
            {
                cmbMes.SelectedItem = (EnumMes)DateTime.Now.Month;
                nudAno.Value = DateTime.Now.Year;
            }
            // Starts logged out: the login panel is shown, and the period panel and the whole menu
            // are off.
            habilitaTela(false);
            txtLogin.Focus();
        }

        /// <summary>
        /// Before the login only the login box is enabled; the screens that work on a company wait
        /// for a company and period.
        /// </summary>
        private void habilitaTela(bool logado)
        {
            pnlLogin.Visible = !logado;
            pnlPeriodo.Visible = logado;
            mnuPrincipal.Enabled = logado;
            // The company-dependent menus need both a company id above zero and an active status.
            // After login, EmpresaId is zeroed, so these stay off while the rest of the menu, such
            // as company and user, is usable.
            bool empresaSelecionada = PeriodoSelecionado.EmpresaId > 0 && PeriodoSelecionado.StatusCnpj == EnumStatusAtivoInativo.A;
            foreach (ToolStripItem item in new ToolStripItem[] { mnuForCli, mnuProduto, mnuCfop, mnuEquipamentoEcf, mnuMovimentos, mnuImportacoes, mnuCalculos, mnuRelatorios })
                item.Enabled = empresaSelecionada;
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            // The login is trimmed but the password is passed as typed; a failure clears only the
            // password and keeps the user on the login panel.
            if (!UsuarioBll.logaUsuario(txtLogin.Text.Trim(), txtSenha.Text))
            {
                lblMensagemLogin.Text = "Usuário ou senha inválidos!";
                txtSenha.Clear();
                txtSenha.Focus();
                return;
            }
            lblMensagemLogin.Text = "";
            // Must run before EmpresaId is zeroed: on the first fill, the combo has no selection
            // yet, so preencheEmpresas falls back to PeriodoSelecionado.EmpresaId to pre-select
            // the restored company.
            preencheEmpresas();
            // The period restored from the file is taken again, through the same checks.
            int empresaId = PeriodoSelecionado.EmpresaId;
            // Zeroed so that the restored company counts as chosen only after selecionaPeriodo
            // checks its lock and the registration again. If it is not re-selected, the company
            // menus stay off.
            PeriodoSelecionado.EmpresaId = 0;
            habilitaTela(true);
            atualizaStatus();
            // The restored company is taken again only when the combo actually holds its id.
            // Otherwise, if existeEmpresaCadastrada reports Nao, the company form opens so that a
            // first company can be registered.
            if (empresaId > 0 && cmbEmpresa.SelectedValue != null && (int)cmbEmpresa.SelectedValue == empresaId)
                selecionaPeriodo();
            else if (new EmpresaBll().existeEmpresaCadastrada() == EnumSimNao.Nao)
                abre(typeof(FrmEmpresa));
        }

        private void cmbEmpresa_DropDown(object sender, EventArgs e)
        {
            // Refilled every time the list opens, so companies saved in FrmEmpresa appear without
            // logging in again.
            preencheEmpresas();
        }

        private void preencheEmpresas()
        {
            // Read before DataSource is replaced, because binding a new list moves the selection
            // to its first item; the old choice is then put back by value.
            object selecionada = cmbEmpresa.SelectedValue;
            cmbEmpresa.DisplayMember = "RazaoSocial";
            cmbEmpresa.ValueMember = "EmpresaId";
            // DisplayMember and ValueMember are set first, so the new list binds with RazaoSocial
            // shown and EmpresaId as the value.
            cmbEmpresa.DataSource = new EmpresaBll().Get(null).OrderBy(x => x.RazaoSocial).ToList();
            if (selecionada != null)
                cmbEmpresa.SelectedValue = selecionada;
            else if (PeriodoSelecionado.EmpresaId > 0)
                cmbEmpresa.SelectedValue = PeriodoSelecionado.EmpresaId;
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            selecionaPeriodo();
        }

        /// <summary>
        /// Takes the chosen company and month unless the company is locked or, with a registered
        /// key, the month is outside its period; then every screen reads them from
        /// PeriodoSelecionado.
        /// </summary>
        private void selecionaPeriodo()
        {
            // Kept so that a refused or failing selection can put the previous month and year
            // back.
            EnumMes mesAnterior = PeriodoSelecionado.Mes;
            int anoAnterior = PeriodoSelecionado.Ano;
            try
            {
                if (cmbEmpresa.SelectedValue == null)
                {
                    Util.msnAlerta("Selecione uma empresa!");
                    return;
                }
                Empresa empresa = new EmpresaBll().GetById((int)cmbEmpresa.SelectedValue);
                // A locked ('I') company is refused before anything in PeriodoSelecionado changes.
                if (empresa.StatusCnpj == EnumStatusAtivoInativo.I)
                {
                    Util.msnInformacaoCnpjBloqueado();
                    return;
                }

                // The registration check below runs with the new month and year already in
                // PeriodoSelecionado, which is why they are restored when it refuses.
                PeriodoSelecionado.Mes = (EnumMes)cmbMes.SelectedItem;
                PeriodoSelecionado.Ano = (int)nudAno.Value;
                RegistroBll registroBll = new RegistroBll();
                // In demo mode (getRegistroDemo not Nao), the registration period is not checked
                // at all.
                if (registroBll.getRegistroDemo() == EnumSimNao.Nao && registroBll.registroVencido())
                {
                    PeriodoSelecionado.Mes = mesAnterior;
                    PeriodoSelecionado.Ano = anoAnterior;
                    Util.msnAtencaoForaDoPeriodoRegistro();
                    return;
                }

                // Company fields are written only after both checks pass, so a refused selection
                // leaves the previous company in place.
                PeriodoSelecionado.EmpresaId = empresa.EmpresaId;
                PeriodoSelecionado.RazaoSocialEmpresa = empresa.RazaoSocial;
                PeriodoSelecionado.CnpjEmpresa = empresa.Cnpj;
                PeriodoSelecionado.InscricaoEstadualEmpresa = empresa.InscricaoEstadual;
                PeriodoSelecionado.StatusCnpj = empresa.StatusCnpj;
                // Saved so that the next FrmMain_Load restores this company and period.
                PeriodoSelecionado.CriaArquivoPeriodoSelecionadoXml();

                // What is kept per period starts again.
                new SaldoInicialBll();
                // The calculation lists are cleared so that results from the previous company or
                // period are not reused.
                CalculoProdutoBll.limpaTodasListas();
                // Closes every open child screen so none keeps showing data of the previous
                // company or period.
                foreach (Form filho in MdiChildren)
                    filho.Close();
            }
            catch (Exception ex)
            {
                // On an exception, only the month and year are put back before the message is
                // shown.
                PeriodoSelecionado.Mes = mesAnterior;
                PeriodoSelecionado.Ano = anoAnterior;
                Util.msnErro(ex.Message);
            }
            finally
            {
                // Runs on the early returns as well, so menus and status always reflect whatever
                // PeriodoSelecionado now holds.
                habilitaTela(true);
                atualizaStatus();
            }
        }

        private void atualizaStatus()
        {
            Usuario usuario = UsuarioBll.getUsuarioLogado();
            lblUsuario.Text = usuario == null ? "" : "Usuário: " + usuario.Nome;
            // Uses the same rule as habilitaTela. A locked or unset company shows "Nenhuma empresa
            // selecionada", and the window title drops the period.
            if (PeriodoSelecionado.EmpresaId > 0 && PeriodoSelecionado.StatusCnpj == EnumStatusAtivoInativo.A)
            {
                lblEmpresaPeriodo.Text = string.Format("{0} - CNPJ {1} - Período {2}", PeriodoSelecionado.RazaoSocialEmpresa, PeriodoSelecionado.CnpjEmpresa, PeriodoSelecionado.MesAnoReferenciaFormatada);
                Text = "Cat17 - " + lblEmpresaPeriodo.Text;
            }
            else
            {
                lblEmpresaPeriodo.Text = "Nenhuma empresa selecionada";
                Text = "Cat17";
            }
        }

        private void abre(Type tipoFormulario)
        {
            Util.OpenForm(tipoFormulario, this);
        }

        private void mnuEmpresa_Click(object sender, EventArgs e) { abre(typeof(FrmEmpresa)); }
        private void mnuUsuario_Click(object sender, EventArgs e) { abre(typeof(FrmUsuario)); }
        private void mnuForCli_Click(object sender, EventArgs e) { abre(typeof(FrmForCli)); }
        private void mnuProduto_Click(object sender, EventArgs e) { abre(typeof(FrmProduto)); }
        private void mnuCfop_Click(object sender, EventArgs e) { abre(typeof(FrmCfop)); }
        private void mnuEquipamentoEcf_Click(object sender, EventArgs e) { abre(typeof(FrmEquipamentoECF)); }
        private void mnuSaldoInicial_Click(object sender, EventArgs e) { abre(typeof(FrmSaldoInicial)); }
        private void mnuNfEntrada_Click(object sender, EventArgs e) { abre(typeof(FrmNfEntrada)); }
        private void mnuNfSaida_Click(object sender, EventArgs e) { abre(typeof(FrmNfSaida)); }
        private void mnuReducaoZ_Click(object sender, EventArgs e) { abre(typeof(FrmReducaoZ)); }
        private void mnuImportacao_Click(object sender, EventArgs e) { abre(typeof(FrmImportacao)); }
        private void mnuImportacaoExclusao_Click(object sender, EventArgs e) { abre(typeof(FrmImportacaoExclusao)); }
        private void mnuCalculo_Click(object sender, EventArgs e) { abre(typeof(FrmCalculo)); }
        private void mnuProdutoNegativos_Click(object sender, EventArgs e) { abre(typeof(FrmProdutoNegativos)); }
        private void mnuArquivoMagnetico_Click(object sender, EventArgs e) { abre(typeof(FrmArquivoMagnetico)); }
        private void mnuRegistroManual_Click(object sender, EventArgs e) { abre(typeof(FrmRegistroManual)); }
        private void mnuRelCfop_Click(object sender, EventArgs e) { abre(typeof(FrmRelCfop)); }

        private void mnuRelPlanilhaProduto_Click(object sender, EventArgs e)
        {
            // The report screens are built here and fill themselves through their own methods,
            // with this window passed in, instead of being opened through abre.
            new FrmRelCalculoPlanilhaProduto().preencheRelatorioPlanilhaProduto(this, 0, true);
        }

        private void mnuRelPlanilhaProdutoSemTotal_Click(object sender, EventArgs e)
        {
            new FrmRelCalculoPlanilhaProdutoSemTotal().preencheRelatorioPlanilhaProduto(this, 0, true);
        }

        private void mnuRelPlanilhaFinal_Click(object sender, EventArgs e)
        {
            new FrmRelCalculoPlanilhaFinalProduto().preencheRelatorioPlanilhaFinalProduto(this, true);
        }

        private void mnuRelCreditoIcmsProprio_Click(object sender, EventArgs e)
        {
            new FrmRelCalculoCreditoIcmsProprio().preencheRelatorioPlanilhaICMSProp(this, true);
        }

        private void mnuRelCreditoIcmsProprioFornecedor_Click(object sender, EventArgs e)
        {
            new FrmRelCalculoCreditoIcmsProprioFornecedor().preencheRelatorioPlanilhaICMSPropForn(this, true);
        }

        private void mnuSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
