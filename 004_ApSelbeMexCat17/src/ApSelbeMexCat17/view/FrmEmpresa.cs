/*
 * Company registration screen built on the generic register form. It loads the UF and municipality
 * combos, lists companies in a grid filtered by code and RazaoSocial, and fills an Empresa from
 * the fields to save it, or fills the fields from an Empresa to edit it. Each grid selection
 * change loads the chosen record by id into the static objSelecionado. alterar, excluir, the F11
 * handler and retornaObjSelecionado all read that field, so they act on the last selected row. A
 * button opens a browser dialog with the CNPJ and can copy the returned data into the fields.
 */
using ZalvoVio.entity;
using ZalvoVio.model;
using ZalvoVio.enumerators;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalvoVio.bll;
using ZalvoVio.view;
using QualeNiaPrimeComponentes.componentes;

namespace ApSelbeMexCat17.view
{
    /// <summary>
    /// Controls such as pnlCadastro, bcPesquisa and tabPesquisa come from the base form. Each CRUD
    /// override calls the matching base method at a chosen point: before its own work in incluir
    /// and pesquisar, and only after success in alterar, salvar and excluir.
    /// </summary>
    public class FrmEmpresa : ApSelbeMexCat17.view.generico.FrmGenericoCadastroPadrao
    {
        // Variaveis de classes
        private EmpresaBll empresaBll = new EmpresaBll();
        private UfBll ufBll = new UfBll();
        private MunicipioBll municipioBll = new MunicipioBll();
        /// <summary>
        /// Being static, one selection is shared by every FrmEmpresa instance and outlives any
        /// form. alterar and excluir treat it as a real selection only when it is non-null and its
        /// EmpresaId is above zero.
        /// </summary>
        private static Empresa objSelecionado = new Empresa();

        public FrmEmpresa()
        {
            // Inicia variaveis de classe
            InitializeComponent();
        }

        /// <summary>
        /// The base configuration runs first, then this form's setup. DisplayMember and ValueMember
        /// are set before the fill methods assign DataSource, so the lists show Sigla and
        /// NomeMunicipio.
        /// </summary>
        public override void configuraComponentes()
        {
            base.configuraComponentes();

            // Titulo do Fomulario
            lblTituloForm.Text = " Cadastro de Empresa";

            // Configura a visualização das Abas de Pesquisa
            preparaTabsPesquisa();

            // Configuração do cmbUf
            cmbUf.DisplayMember = "Sigla";
            cmbUf.ValueMember = "id";
            Util.configuraPadraoComboBoxFiltrar(cmbUf);
            preencheCmbUf();

            // Configuração da CmbMunicipio
            cmbMunicipio.DisplayMember = "NomeMunicipio";
            cmbMunicipio.ValueMember = "id";
            Util.configuraPadraoComboBoxFiltrar(cmbMunicipio);
            // Get(null) is passed, so every municipality is listed, not only those of the UF
            // chosen in cmbUf.
            preencheCmbMunicipio();

            // Configuração padrao da dataGridView
            Util.configuracaoPadraoDataGridView(dgvPesquisa, DataGridViewAutoSizeColumnsMode.Fill);
            lblTodosRegistros.Text = Util.msnListaTodosRegistros;
        }

        public void preencheCmbUf()
        {
            try
            {
                cmbUf.DataSource = ufBll.Get(null);
                // Binding a DataSource selects the first item; clearing SelectedItem makes the
                // combo start blank instead.
                cmbUf.SelectedItem = null;
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }

        public void preencheCmbMunicipio()
        {
            try
            {
                cmbMunicipio.DataSource = municipioBll.Get(null);
                cmbMunicipio.SelectedItem = null;
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }

        public override void incluir()
        {
            base.incluir();
            // txtId is disabled in the designer, so this 0 is the EmpresaId that salvar sends for
            // a new record. AdotaLei defaults to checked for new records.
            txtId.Text = 0.ToString();
            ckbAdotaLei.Checked = true;
            // CanFocus avoids a Focus call on a control that is hidden or disabled at this moment.
            if (txtRazaoSocial.CanFocus)
            {
                txtRazaoSocial.Focus();
            }
        }

        public override void alterar()
        {
            // The record is reloaded into the fields only after base.alterar, and only when a row
            // with a positive id is selected.
            if (objSelecionado != null && objSelecionado.EmpresaId > 0)
            {
                base.alterar();
                preencheTela(objSelecionado);
                if (txtRazaoSocial.CanFocus)
                {
                    txtRazaoSocial.Focus();
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }

        }

        /// <summary>
        /// Realiza a inserção e alteração de um registro na tabela do formulário em questão
        /// </summary>
        public override void salvar()
        {
            // Values are written straight into empresa.Endereco.Municipio.Uf and
            // empresa.ContatoTelefonico, so those nested objects must already exist after
            // construction. A NullReferenceException would land in the catch, which shows only
            // ex.Message.
            Empresa empresa = new Empresa();
            try
            {
                // Dados Empresa
                empresa.EmpresaId = txtId.Value;
                // DataCadastro is set to today's date on every save, including when an existing
                // record is changed.
                empresa.DataCadastro = DateTime.Now.Date;
                empresa.RazaoSocial = txtRazaoSocial.Text;
                empresa.Cnpj = txtCnpj.Text;
                empresa.InscricaoEstadual = txtInscEstadual.Text;
                empresa.Cnae = txtCnae.Value;
                empresa.AdotaLei = (ckbAdotaLei.Checked == true) ? EnumSimNao.Sim : EnumSimNao.Nao;

                // Dados Endereço
                empresa.Endereco.Logradouro = txtLogradouro.Text;
                empresa.Endereco.Numero = txtNrLogradouro.Text;
                empresa.Endereco.Complemento = txtComplemento.Text;
                empresa.Endereco.Cep = txtCep.Text;
                empresa.Endereco.Bairro = txtBairro.Text;
                // UF and municipality are stored by their displayed text (Sigla and
                // NomeMunicipio), not by the combos' id ValueMember.
                empresa.Endereco.Municipio.Uf.Sigla = cmbUf.Text;
                empresa.Endereco.Municipio.NomeMunicipio = cmbMunicipio.Text;

                // Dados Contato Telefonico
                empresa.ContatoTelefonico.Telefone = txtTelefone.Text;
                empresa.ContatoTelefonico.Ramal = txtRamal.Text;
                empresa.ContatoTelefonico.Fax = txtFax.Text;

                // Outros Dados
                empresa.Email = txtEmail.Text;
                empresa.Site = txtSite.Text;
                empresa.NomeResponsavel = txtNmResponsavel.Text;

                // Every save sets StatusCnpj to A, whatever it was before.
                empresa.StatusCnpj = (EnumStatusAtivoInativo)EnumStatusAtivoInativo.A;
                empresaBll.Salvar(empresa);

                // After Salvar, validation results are read from RetornaInconsistencia's static
                // state. On a problem, the control named by nomeControl inside pnlCadastro gets
                // focus, the message is shown, and base.salvar is skipped.
                if (RetornaInconsistencia.existeInconsistencia())
                {
                    Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                }
                else
                {
                    base.salvar();
                    // The grid is refreshed filtered by the saved name, then the filter box is
                    // cleared so it does not narrow later searches. For example, saving "ACME
                    // LTDA" runs pesquisar with that name and shows the matching rows.
                    txtRazaoSocialPesquisa.Text = empresa.RazaoSocial.ToString();
                    pesquisar();
                    txtRazaoSocialPesquisa.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }
        }

        /// <summary>
        /// Realiza a exclusão de um registro na tabela do formulário em questão
        /// </summary>
        public override void excluir()
        {
            if (objSelecionado != null && objSelecionado.EmpresaId > 0)
            {
                // Asks for confirmation showing the id and RazaoSocial; declining does nothing.
                if (Util.msnConfirmacaoExclusaoRegistro(objSelecionado.EmpresaId.ToString(),objSelecionado.RazaoSocial))
                {
                    try
                    {
                        empresaBll.Excluir(objSelecionado.EmpresaId);
                        // The selection is cleared before the grid refresh so the null checks in
                        // alterar, excluir and the F11 handler do not act on the deleted id.
                        objSelecionado = null;
                        base.excluir();
                        pesquisar();
                    }
                    catch (Exception ex)
                    {
                        Util.msnErro(ex.ToString());
                    }
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        /// <summary>
        /// Realiza a pesquisa dos registros da tabela do formulário em questão,
        /// </summary>		
        public override void pesquisar()
        {
            // Only non-empty boxes are copied into the probe object, and both boxes are read
            // whatever tab is shown. With both empty, Get receives a blank Empresa.
            base.pesquisar();

            // msg to aguarde
            Util.msnAguardando(this, "");
            Empresa instanciaObjeto = new Empresa();
            try
            {
                if (txtIdPesquisa.Text != "")
                {
                    instanciaObjeto.EmpresaId = txtIdPesquisa.Value;
                }
                if (txtRazaoSocialPesquisa.Text != "")
                {
                    instanciaObjeto.RazaoSocial = txtRazaoSocialPesquisa.Text;
                }

                dgvPesquisa.Rows.Clear();
                foreach (Empresa empresa in empresaBll.Get(instanciaObjeto))
                {
                    // DoEvents lets the window repaint, including the waiting message, while rows
                    // are added.
                    Application.DoEvents();
                    dgvPesquisa.AllowUserToAddRows = true;
                    dgvPesquisa.ReadOnly = false;
                    dgvPesquisa.Rows.Add(new Object[] { empresa.EmpresaId , empresa.RazaoSocial, empresa.Cnpj});
                }
                // Turning AllowUserToAddRows off removes the blank new-row line before counting.
                // With 3 companies, Rows.Count is 4 while it is on and 3 after, so setQtdRegistros
                // receives 3.
                dgvPesquisa.AllowUserToAddRows = false;
                setQtdRegistros(dgvPesquisa.Rows.Count);

            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
            finally
            {
                // The finally removes the waiting message even when Get or the grid throws.
                Util.destroiAguardando();
            }
        }

        /// <summary>
        /// Retorna o registro selecionado na pesquisa do formulário em questão
        /// </summary>		
        public static Empresa retornaObjSelecionado()
        {
            // Lets other code read the current selection without a FrmEmpresa instance.
            return objSelecionado;
        }

        private void selecionaObjeto()
        {
            try
            {
                if (dgvPesquisa.CurrentRow != null)
                {
                    // A current row whose first cell is empty leaves objSelecionado unchanged. No
                    // current row at all clears it.
                    if (dgvPesquisa.CurrentRow.Cells[0].Value != null)
                    {
                        // Cells[0] is the id column, as fixed by the column order in
                        // InitializeComponent and the object array in pesquisar. The full record
                        // is fetched again on every selection change.
                        objSelecionado = new EmpresaBll().GetById(Int32.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));
                    }
                }
                else
                {
                    objSelecionado = null;
                }
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }

        /// <summary>
        /// Every field is overwritten from the given Empresa. The combos are set by Text, which
        /// matches their display members. If a nested object is null, the catch shows the error and
        /// the fields already set stay filled.
        /// </summary>
        private void preencheTela(Empresa empresa)
        {
            try
            {
                txtId.Value = empresa.EmpresaId;
                txtRazaoSocial.Text = empresa.RazaoSocial;
                txtCnpj.Text = empresa.Cnpj;
                txtInscEstadual.Text = empresa.InscricaoEstadual;
                txtCnae.Value = empresa.Cnae;
                ckbAdotaLei.Checked = (empresa.AdotaLei == EnumSimNao.Sim)?true:false;

                txtLogradouro.Text = empresa.Endereco.Logradouro;
                txtNrLogradouro.Text = empresa.Endereco.Numero;
                txtComplemento.Text = empresa.Endereco.Complemento;
                txtCep.Text = empresa.Endereco.Cep;
                txtBairro.Text = empresa.Endereco.Bairro;
                cmbUf.Text = empresa.Endereco.Municipio.Uf.Sigla;
                cmbMunicipio.Text = empresa.Endereco.Municipio.NomeMunicipio;

                txtTelefone.Text = empresa.ContatoTelefonico.Telefone;
                txtRamal.Text = empresa.ContatoTelefonico.Ramal;
                txtFax.Text = empresa.ContatoTelefonico.Fax;

                txtEmail.Text = empresa.Email;
                txtSite.Text = empresa.Site;
                txtNmResponsavel.Text = empresa.NomeResponsavel;

            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }

        /// <summary>
        /// The browser dialog is modal, so retornaReceita is read only after it closes. Nothing
        /// changes unless the result has a DataAbertura and the user confirms.
        /// </summary>
        private void preencheTelaReceitaFederal()
        {
            if (Util.estaConectadoWeb())
            {
                FrmWebBrowser frmWeb = new FrmWebBrowser();
                frmWeb.abrePagina(txtCnpj.Text);
                frmWeb.ShowDialog();
                RetornoReceitaFederal receitaFederal = frmWeb.retornaReceita();
                try
                {
                    // A null result throws here and ends in the catch with no field changed.
                    if (!string.IsNullOrEmpty(receitaFederal.DataAbertura))
                    {
                        if (Util.msnConfirmacao("Deseja preencher os campos do formulário com dados do site da receita federal ?"))
                        {
                            Empresa empresa = new Empresa();
                            empresa.Cnpj = receitaFederal.Cnpj;
                            empresa.RazaoSocial = receitaFederal.RazaoSocial;
                            // Substring(0, 10) throws if AtividadeEmpresa1 has fewer than ten
                            // characters. Convert.ToInt32 throws if the cleaned text is not a
                            // number. Either failure reaches the catch before preencheTela runs,
                            // so the screen stays as it was.
                            empresa.Cnae = Convert.ToInt32(Util.retiraCaracterEspecial(receitaFederal.AtividadeEmpresa1.Substring(0, 10)));
                            empresa.Endereco.Logradouro = receitaFederal.Endereco.Logradouro;
                            empresa.Endereco.Numero = receitaFederal.Endereco.Numero;
                            empresa.Endereco.Complemento = receitaFederal.Endereco.Complemento;
                            empresa.Endereco.Cep = receitaFederal.Endereco.Cep;
                            empresa.Endereco.Bairro = receitaFederal.Endereco.Bairro;
                            empresa.Endereco.Municipio.NomeMunicipio = receitaFederal.Endereco.Municipio.NomeMunicipio;
                            empresa.Endereco.Municipio.Uf.Sigla = receitaFederal.Endereco.Municipio.Uf.Sigla;
                            // The site gives no id, state registration, phone, extension, fax,
                            // e-mail, site, contact person or law option, so these come from the
                            // screen and survive preencheTela.
                            empresa.EmpresaId = txtId.Value;
                            empresa.AdotaLei = ckbAdotaLei.Checked ? EnumSimNao.Sim : EnumSimNao.Nao;
                            empresa.InscricaoEstadual = txtInscEstadual.Text;
                            empresa.ContatoTelefonico.Telefone = txtTelefone.Text;
                            empresa.ContatoTelefonico.Ramal = txtRamal.Text;
                            empresa.ContatoTelefonico.Fax = txtFax.Text;
                            empresa.Email = txtEmail.Text;
                            empresa.Site = txtSite.Text;
                            empresa.NomeResponsavel = txtNmResponsavel.Text;
                            // preencheTela overwrites all fields, which is why the values absent
                            // from the site were copied from the screen first.
                            preencheTela(empresa);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Util.msnErro(ex.ToString());
                }
            }
            else
            {
                Util.msnInformacao("Não exite conexão ativa com a internet!");
                return;
            }
        }

        #region Eventos
        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e)
        {
            selecionaObjeto();
        }

        private void dgvPesquisa_DoubleClick(object sender, EventArgs e)
        {
            // A double click goes through the same selection guard as the alterar button.
            alterar();
        }

        private void btnReceita_Click(object sender, EventArgs e)
        {
            preencheTelaReceitaFederal();
        }
        #endregion

        #region "ScP"
        private void FrmEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            // Monitora a Tecla 
            if (e.KeyCode == Keys.F11 && objSelecionado != null)
            { 
                // Chama o Método para Desbloquear o CNPJ
                EmpresaBll bll = new EmpresaBll();
                bll.desbloqueiaCnpj(objSelecionado.EmpresaId);
            }        
        }
        #endregion

        #region Componentes do formulário
        private IContainer components = null;
        private TabPage tabTodos;
        private TabPage tabIdEmpresa;
        private TabPage tabRazaoSocial;
        private Label lblTodosRegistros;
        private SpTextBoxNumeric txtIdPesquisa;
        private Label label1;
        private Label label2;
        private SpTextBox txtRazaoSocialPesquisa;
        private DataGridView dgvPesquisa;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn razao_social;
        private DataGridViewTextBoxColumn cnpj;
        private SpTextBoxNumeric txtId;
        private Label label3;
        private SpTextBox txtRazaoSocial;
        private Label label4;
        private SpTextBoxNumeric txtInscEstadual;
        private SpMaskedTextBoxCnpj txtCnpj;
        private Label label6;
        private Label label5;
        private GroupBox groupBox2;
        private Label label18;
        private SpComboBox cmbMunicipio;
        private Label label17;
        private SpComboBox cmbUf;
        private Label label16;
        private SpMaskedTextBoxCep txtCep;
        private SpTextBox txtBairro;
        private Label label10;
        private SpTextBox txtComplemento;
        private Label label9;
        private Label label8;
        private SpTextBox txtNrLogradouro;
        private SpTextBox txtLogradouro;
        private Label label7;
        private GroupBox groupBox3;
        private Label label13;
        private SpTextBox txtRamal;
        private SpMaskedTextBoxTelefone txtFax;
        private Label label12;
        private Label label11;
        private SpMaskedTextBoxTelefone txtTelefone;
        private Label label20;
        private SpTextBox txtSite;
        private Label label19;
        private SpTextBox txtEmail;
        private Label label15;
        private GroupBox groupBox4;
        private SpCheckBox ckbAdotaLei;
        private SpButton btnReceita;
        private Label label14;
        private SpTextBoxNumeric txtCnae;
        private SpTextBox txtNmResponsavel;

        /// <summary>
        /// Disposes the designer component container, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires SelectionChanged, DoubleClick, the Receita click and the
        /// form's KeyDown. The CNPJ, CEP, phone and fax boxes use ExcludePromptAndLiterals, so
        /// their Text returns digits only. For example, "12.345.678/0001-90" on screen gives
        /// "12345678000190", and that is what salvar stores.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEmpresa));
            this.tabTodos = new TabPage();
            this.lblTodosRegistros = new Label();
            this.tabIdEmpresa = new TabPage();
            this.txtIdPesquisa = new SpTextBoxNumeric();
            this.label1 = new Label();
            this.tabRazaoSocial = new TabPage();
            this.txtRazaoSocialPesquisa = new SpTextBox();
            this.label2 = new Label();
            this.dgvPesquisa = new DataGridView();
            this.id = new DataGridViewTextBoxColumn();
            this.razao_social = new DataGridViewTextBoxColumn();
            this.cnpj = new DataGridViewTextBoxColumn();
            this.txtId = new SpTextBoxNumeric();
            this.label3 = new Label();
            this.txtRazaoSocial = new SpTextBox();
            this.label4 = new Label();
            this.txtCnpj = new SpMaskedTextBoxCnpj();
            this.txtInscEstadual = new SpTextBoxNumeric();
            this.label5 = new Label();
            this.label6 = new Label();
            this.groupBox2 = new GroupBox();
            this.label18 = new Label();
            this.cmbMunicipio = new SpComboBox();
            this.label17 = new Label();
            this.cmbUf = new SpComboBox();
            this.label16 = new Label();
            this.txtCep = new SpMaskedTextBoxCep();
            this.txtBairro = new SpTextBox();
            this.label10 = new Label();
            this.txtComplemento = new SpTextBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.txtNrLogradouro = new SpTextBox();
            this.txtLogradouro = new SpTextBox();
            this.label7 = new Label();
            this.groupBox3 = new GroupBox();
            this.label13 = new Label();
            this.txtRamal = new SpTextBox();
            this.txtFax = new SpMaskedTextBoxTelefone();
            this.label12 = new Label();
            this.label11 = new Label();
            this.txtTelefone = new SpMaskedTextBoxTelefone();
            this.txtEmail = new SpTextBox();
            this.label15 = new Label();
            this.txtSite = new SpTextBox();
            this.label19 = new Label();
            this.label20 = new Label();
            this.groupBox4 = new GroupBox();
            this.ckbAdotaLei = new SpCheckBox();
            this.btnReceita = new SpButton();
            this.txtCnae = new SpTextBoxNumeric();
            this.label14 = new Label();
            this.txtNmResponsavel = new SpTextBox();
            this.tabCadastro.SuspendLayout();
            this.pnlCadastro.SuspendLayout();
            this.gpbSeparador.SuspendLayout();
            this.tabPesquisa.SuspendLayout();
            this.pnlRodaPe.SuspendLayout();
            this.pnlPesquisa.SuspendLayout();
            this.gpbPeriodos.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.bcPesquisa.SuspendLayout();
            this.tabGenerico.SuspendLayout();
            this.tabTodos.SuspendLayout();
            this.tabIdEmpresa.SuspendLayout();
            this.tabRazaoSocial.SuspendLayout();
            ((ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new Size(607, 324);
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Size = new Size(601, 318);
            // 
            // gpbSeparador
            // 
            this.gpbSeparador.Controls.Add(this.txtNmResponsavel);
            this.gpbSeparador.Controls.Add(this.label14);
            this.gpbSeparador.Controls.Add(this.txtCnae);
            this.gpbSeparador.Controls.Add(this.btnReceita);
            this.gpbSeparador.Controls.Add(this.groupBox4);
            this.gpbSeparador.Controls.Add(this.label20);
            this.gpbSeparador.Controls.Add(this.txtSite);
            this.gpbSeparador.Controls.Add(this.label19);
            this.gpbSeparador.Controls.Add(this.txtEmail);
            this.gpbSeparador.Controls.Add(this.label15);
            this.gpbSeparador.Controls.Add(this.groupBox3);
            this.gpbSeparador.Controls.Add(this.groupBox2);
            this.gpbSeparador.Controls.Add(this.label6);
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.txtInscEstadual);
            this.gpbSeparador.Controls.Add(this.txtCnpj);
            this.gpbSeparador.Controls.Add(this.txtRazaoSocial);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Controls.Add(this.txtId);
            this.gpbSeparador.Controls.Add(this.label3);
            this.gpbSeparador.Size = new Size(585, 351);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Controls.Add(this.dgvPesquisa);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlRodaPe, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlPesquisa, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.dgvPesquisa, 0);
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Location = new Point(564, 80);
            this.gpbPeriodos.Size = new Size(10, 11);
            this.gpbPeriodos.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new Point(2, 3);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Código",
            "Razão Social"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabIdEmpresa);
            this.bcPesquisa.Controls.Add(this.tabRazaoSocial);
            this.bcPesquisa.Location = new Point(181, 7);
            this.bcPesquisa.Size = new Size(363, 94);
            // 
            // botões do menu
            // 
            this.btnFechar.TabIndex = 5;
            this.btnExcluir.TabIndex = 4;
            this.btnCancelar.TabIndex = 3;
            this.btnSalvar.TabIndex = 2;
            this.btnAlterar.TabIndex = 1;
            this.btnIncluir.TabIndex = 0;
            // 
            // pnlMenuGenerico
            // 
            this.pnlMenuGenerico.TabIndex = 0;
            // 
            // tabTodos
            // 
            this.tabTodos.Controls.Add(this.lblTodosRegistros);
            this.tabTodos.Location = new Point(4, 22);
            this.tabTodos.Name = "tabTodos";
            this.tabTodos.Padding = new Padding(3);
            this.tabTodos.Size = new Size(355, 68);
            this.tabTodos.TabIndex = 0;
            this.tabTodos.Text = "Todos";
            this.tabTodos.UseVisualStyleBackColor = true;
            // 
            // lblTodosRegistros
            // 
            this.lblTodosRegistros.AutoSize = true;
            this.lblTodosRegistros.Location = new Point(6, 28);
            this.lblTodosRegistros.Name = "lblTodosRegistros";
            this.lblTodosRegistros.Size = new Size(37, 13);
            this.lblTodosRegistros.TabIndex = 8;
            this.lblTodosRegistros.Text = "Todos";
            // 
            // tabIdEmpresa
            // 
            this.tabIdEmpresa.Controls.Add(this.txtIdPesquisa);
            this.tabIdEmpresa.Controls.Add(this.label1);
            this.tabIdEmpresa.Location = new Point(4, 22);
            this.tabIdEmpresa.Name = "tabIdEmpresa";
            this.tabIdEmpresa.Padding = new Padding(3);
            this.tabIdEmpresa.Size = new Size(355, 68);
            this.tabIdEmpresa.TabIndex = 1;
            this.tabIdEmpresa.Text = "Código";
            this.tabIdEmpresa.UseVisualStyleBackColor = true;
            // 
            // txtIdPesquisa
            // 
            this.txtIdPesquisa.BackColor = Color.White;
            this.txtIdPesquisa.Location = new Point(49, 25);
            this.txtIdPesquisa.MaxLength = 6;
            this.txtIdPesquisa.Name = "txtIdPesquisa";
            this.txtIdPesquisa.Size = new Size(100, 20);
            this.txtIdPesquisa.TabIndex = 9;
            this.txtIdPesquisa.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Código";
            // 
            // tabRazaoSocial
            // 
            this.tabRazaoSocial.Controls.Add(this.txtRazaoSocialPesquisa);
            this.tabRazaoSocial.Controls.Add(this.label2);
            this.tabRazaoSocial.Location = new Point(4, 22);
            this.tabRazaoSocial.Name = "tabRazaoSocial";
            this.tabRazaoSocial.Padding = new Padding(3);
            this.tabRazaoSocial.Size = new Size(355, 68);
            this.tabRazaoSocial.TabIndex = 2;
            this.tabRazaoSocial.Text = "Razão Social";
            this.tabRazaoSocial.UseVisualStyleBackColor = true;
            // 
            // txtRazaoSocialPesquisa
            // 
            this.txtRazaoSocialPesquisa.BackColor = Color.White;
            this.txtRazaoSocialPesquisa.Location = new Point(82, 25);
            this.txtRazaoSocialPesquisa.Name = "txtRazaoSocialPesquisa";
            this.txtRazaoSocialPesquisa.Size = new Size(210, 20);
            this.txtRazaoSocialPesquisa.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Razão Social";
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new DataGridViewColumn[] {
            this.id,
            this.razao_social,
            this.cnpj});
            this.dgvPesquisa.Dock = DockStyle.Fill;
            this.dgvPesquisa.Location = new Point(3, 109);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new Size(601, 188);
            this.dgvPesquisa.TabIndex = 2;
            this.dgvPesquisa.SelectionChanged += new EventHandler(this.dgvPesquisa_SelectionChanged);
            this.dgvPesquisa.DoubleClick += new EventHandler(this.dgvPesquisa_DoubleClick);
            // 
            // id
            // 
            this.id.HeaderText = "CÓDIGO";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            // 
            // razao_social
            // 
            this.razao_social.FillWeight = 300F;
            this.razao_social.HeaderText = "RAZÃO SOCIAL";
            this.razao_social.Name = "razao_social";
            this.razao_social.ReadOnly = true;
            // 
            // cnpj
            // 
            this.cnpj.FillWeight = 120F;
            this.cnpj.HeaderText = "CNPJ";
            this.cnpj.Name = "cnpj";
            this.cnpj.ReadOnly = true;
            // 
            // txtId
            // 
            this.txtId.BackColor = Color.White;
            this.txtId.Enabled = false;
            this.txtId.Location = new Point(11, 38);
            this.txtId.MaxLength = 6;
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(80, 20);
            this.txtId.TabIndex = 0;
            this.txtId.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(40, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Código";
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.AccessibleName = "razao_social";
            this.txtRazaoSocial.BackColor = Color.White;
            this.txtRazaoSocial.Location = new Point(96, 38);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new Size(483, 20);
            this.txtRazaoSocial.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(93, 22);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Razão Social";
            // 
            // txtCnpj
            // 
            this.txtCnpj.AccessibleName = "cnpj";
            this.txtCnpj.Location = new Point(13, 82);
            this.txtCnpj.Mask = "00.000.000/0000-99";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.PromptChar = ' ';
            this.txtCnpj.Size = new Size(106, 20);
            this.txtCnpj.TabIndex = 2;
            this.txtCnpj.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtInscEstadual
            // 
            this.txtInscEstadual.AccessibleName = "insc_estadual";
            this.txtInscEstadual.Location = new Point(159, 83);
            this.txtInscEstadual.Name = "txtInscEstadual";
            this.txtInscEstadual.Size = new Size(106, 20);
            this.txtInscEstadual.TabIndex = 4;
            this.txtInscEstadual.Value = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 66);
            this.label5.Name = "label5";
            this.label5.Size = new Size(28, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Cnpj";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(156, 67);
            this.label6.Name = "label6";
            this.label6.Size = new Size(74, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Insc. Estadual";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.cmbMunicipio);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.cmbUf);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtCep);
            this.groupBox2.Controls.Add(this.txtBairro);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtComplemento);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtNrLogradouro);
            this.groupBox2.Controls.Add(this.txtLogradouro);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.ForeColor = SystemColors.HotTrack;
            this.groupBox2.Location = new Point(11, 111);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(568, 113);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Endereço ";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = SystemColors.ControlText;
            this.label18.Location = new Point(276, 68);
            this.label18.Name = "label18";
            this.label18.Size = new Size(52, 13);
            this.label18.TabIndex = 52;
            this.label18.Text = "Municipio";
            // 
            // cmbMunicipio
            // 
            this.cmbMunicipio.AccessibleName = "municipio";
            this.cmbMunicipio.FormattingEnabled = true;
            this.cmbMunicipio.Location = new Point(279, 83);
            this.cmbMunicipio.Name = "cmbMunicipio";
            this.cmbMunicipio.Size = new Size(177, 21);
            this.cmbMunicipio.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = SystemColors.ControlText;
            this.label17.Location = new Point(217, 68);
            this.label17.Name = "label17";
            this.label17.Size = new Size(21, 13);
            this.label17.TabIndex = 50;
            this.label17.Text = "UF";
            // 
            // cmbUf
            // 
            this.cmbUf.AccessibleName = "cep";
            this.cmbUf.FormattingEnabled = true;
            this.cmbUf.Location = new Point(220, 83);
            this.cmbUf.Name = "cmbUf";
            this.cmbUf.Size = new Size(53, 21);
            this.cmbUf.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = SystemColors.ControlText;
            this.label16.Location = new Point(459, 24);
            this.label16.Name = "label16";
            this.label16.Size = new Size(26, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "Cep";
            // 
            // txtCep
            // 
            this.txtCep.AccessibleName = "cep";
            this.txtCep.Location = new Point(462, 40);
            this.txtCep.Mask = "00.000-999";
            this.txtCep.Name = "txtCep";
            this.txtCep.PromptChar = ' ';
            this.txtCep.Size = new Size(100, 20);
            this.txtCep.TabIndex = 3;
            this.txtCep.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtBairro
            // 
            this.txtBairro.AccessibleName = "bairro";
            this.txtBairro.BackColor = Color.White;
            this.txtBairro.Location = new Point(8, 84);
            this.txtBairro.MaxLength = 50;
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new Size(206, 20);
            this.txtBairro.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = SystemColors.ControlText;
            this.label10.Location = new Point(5, 68);
            this.label10.Name = "label10";
            this.label10.Size = new Size(34, 13);
            this.label10.TabIndex = 47;
            this.label10.Text = "Bairro";
            // 
            // txtComplemento
            // 
            this.txtComplemento.AccessibleName = "complemento";
            this.txtComplemento.BackColor = Color.White;
            this.txtComplemento.Location = new Point(279, 40);
            this.txtComplemento.MaxLength = 50;
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new Size(177, 20);
            this.txtComplemento.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = SystemColors.ControlText;
            this.label9.Location = new Point(276, 24);
            this.label9.Name = "label9";
            this.label9.Size = new Size(71, 13);
            this.label9.TabIndex = 46;
            this.label9.Text = "Complemento";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = SystemColors.ControlText;
            this.label8.Location = new Point(217, 24);
            this.label8.Name = "label8";
            this.label8.Size = new Size(44, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Número";
            // 
            // txtNrLogradouro
            // 
            this.txtNrLogradouro.AccessibleName = "nr_logradouro";
            this.txtNrLogradouro.Location = new Point(220, 40);
            this.txtNrLogradouro.MaxLength = 5;
            this.txtNrLogradouro.Name = "txtNrLogradouro";
            this.txtNrLogradouro.Size = new Size(53, 20);
            this.txtNrLogradouro.TabIndex = 1;
            // 
            // txtLogradouro
            // 
            this.txtLogradouro.AccessibleName = "logradouro";
            this.txtLogradouro.BackColor = Color.White;
            this.txtLogradouro.Location = new Point(8, 40);
            this.txtLogradouro.MaxLength = 50;
            this.txtLogradouro.Name = "txtLogradouro";
            this.txtLogradouro.Size = new Size(206, 20);
            this.txtLogradouro.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = SystemColors.ControlText;
            this.label7.Location = new Point(5, 24);
            this.label7.Name = "label7";
            this.label7.Size = new Size(61, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "Logradouro";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtRamal);
            this.groupBox3.Controls.Add(this.txtFax);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtTelefone);
            this.groupBox3.ForeColor = SystemColors.HotTrack;
            this.groupBox3.Location = new Point(11, 230);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(279, 69);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Contato Telefonico ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = SystemColors.ControlText;
            this.label13.Location = new Point(111, 21);
            this.label13.Name = "label13";
            this.label13.Size = new Size(37, 13);
            this.label13.TabIndex = 38;
            this.label13.Text = "Ramal";
            // 
            // txtRamal
            // 
            this.txtRamal.AccessibleName = "ramal";
            this.txtRamal.Location = new Point(114, 37);
            this.txtRamal.MaxLength = 5;
            this.txtRamal.Name = "txtRamal";
            this.txtRamal.Size = new Size(53, 20);
            this.txtRamal.TabIndex = 1;
            // 
            // txtFax
            // 
            this.txtFax.AccessibleName = "fax";
            this.txtFax.Location = new Point(173, 37);
            this.txtFax.Mask = "(00)0000-9999";
            this.txtFax.Name = "txtFax";
            this.txtFax.PromptChar = ' ';
            this.txtFax.Size = new Size(100, 20);
            this.txtFax.TabIndex = 2;
            this.txtFax.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = SystemColors.ControlText;
            this.label12.Location = new Point(170, 21);
            this.label12.Name = "label12";
            this.label12.Size = new Size(24, 13);
            this.label12.TabIndex = 37;
            this.label12.Text = "Fax";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = SystemColors.ControlText;
            this.label11.Location = new Point(5, 21);
            this.label11.Name = "label11";
            this.label11.Size = new Size(49, 13);
            this.label11.TabIndex = 36;
            this.label11.Text = "Telefone";
            // 
            // txtTelefone
            // 
            this.txtTelefone.AccessibleName = "telefone";
            this.txtTelefone.Location = new Point(8, 37);
            this.txtTelefone.Mask = "(00)0000-9999";
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.PromptChar = ' ';
            this.txtTelefone.Size = new Size(100, 20);
            this.txtTelefone.TabIndex = 0;
            this.txtTelefone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtEmail
            // 
            this.txtEmail.AccessibleName = "email";
            this.txtEmail.BackColor = Color.White;
            this.txtEmail.Location = new Point(11, 323);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(279, 20);
            this.txtEmail.TabIndex = 10;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(8, 307);
            this.label15.Name = "label15";
            this.label15.Size = new Size(32, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "Email";
            // 
            // txtSite
            // 
            this.txtSite.AccessibleName = "site";
            this.txtSite.BackColor = Color.White;
            this.txtSite.Location = new Point(296, 323);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new Size(283, 20);
            this.txtSite.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(296, 307);
            this.label19.Name = "label19";
            this.label19.Size = new Size(25, 13);
            this.label19.TabIndex = 22;
            this.label19.Text = "Site";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = SystemColors.ControlText;
            this.label20.Location = new Point(374, 67);
            this.label20.Name = "label20";
            this.label20.Size = new Size(69, 13);
            this.label20.TabIndex = 54;
            this.label20.Text = "Responsavel";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckbAdotaLei);
            this.groupBox4.ForeColor = SystemColors.HotTrack;
            this.groupBox4.Location = new Point(296, 230);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(86, 69);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Adota Lei ";
            // 
            // ckbAdotaLei
            // 
            this.ckbAdotaLei.AutoSize = true;
            this.ckbAdotaLei.ForeColor = SystemColors.ControlText;
            this.ckbAdotaLei.Location = new Point(6, 28);
            this.ckbAdotaLei.Name = "ckbAdotaLei";
            this.ckbAdotaLei.Size = new Size(71, 17);
            this.ckbAdotaLei.TabIndex = 0;
            this.ckbAdotaLei.Text = "Adota Lei";
            this.ckbAdotaLei.UseVisualStyleBackColor = true;
            // 
            // btnReceita
            // 
            this.btnReceita.Image = ApSelbeMexCat17.Properties.Resources.receita_pequeno;
            this.btnReceita.Location = new Point(125, 82);
            this.btnReceita.Name = "btnReceita";
            this.btnReceita.Size = new Size(28, 20);
            this.btnReceita.TabIndex = 3;
            this.btnReceita.TabStop = false;
            this.btnReceita.UseVisualStyleBackColor = true;
            this.btnReceita.Click += new EventHandler(this.btnReceita_Click);
            // 
            // txtCnae
            // 
            this.txtCnae.AccessibleName = "cnae";
            this.txtCnae.Location = new Point(271, 83);
            this.txtCnae.Name = "txtCnae";
            this.txtCnae.Size = new Size(100, 20);
            this.txtCnae.TabIndex = 5;
            this.txtCnae.Value = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = SystemColors.ControlText;
            this.label14.Location = new Point(287, 66);
            this.label14.Name = "label14";
            this.label14.Size = new Size(32, 13);
            this.label14.TabIndex = 56;
            this.label14.Text = "Cnae";
            // 
            // txtNmResponsavel
            // 
            this.txtNmResponsavel.AccessibleName = "nm_responsavel";
            this.txtNmResponsavel.Location = new Point(377, 83);
            this.txtNmResponsavel.Name = "txtNmResponsavel";
            this.txtNmResponsavel.Size = new Size(196, 20);
            this.txtNmResponsavel.TabIndex = 6;
            // 
            // FrmEmpresa
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(615, 470);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEmpresa";
            this.KeyDown += new KeyEventHandler(this.FrmEmpresa_KeyDown);
            this.tabCadastro.ResumeLayout(false);
            this.pnlCadastro.ResumeLayout(false);
            this.gpbSeparador.ResumeLayout(false);
            this.gpbSeparador.PerformLayout();
            this.tabPesquisa.ResumeLayout(false);
            this.tabPesquisa.PerformLayout();
            this.pnlRodaPe.ResumeLayout(false);
            this.pnlRodaPe.PerformLayout();
            this.pnlPesquisa.ResumeLayout(false);
            this.gpbPeriodos.ResumeLayout(false);
            this.gpbPeriodos.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.bcPesquisa.ResumeLayout(false);
            this.tabGenerico.ResumeLayout(false);
            this.tabTodos.ResumeLayout(false);
            this.tabTodos.PerformLayout();
            this.tabIdEmpresa.ResumeLayout(false);
            this.tabIdEmpresa.PerformLayout();
            this.tabRazaoSocial.ResumeLayout(false);
            this.tabRazaoSocial.PerformLayout();
            ((ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
