/*
 * Backs a client/supplier registration screen built on FrmGenericoCadastroPadrao, whose incluir,
 * alterar, salvar, excluir and pesquisar each override calls into. Saving copies every field into
 * a fresh ForCli, hands it to ForCliBll.Salvar and reads any validation failure back from
 * RetornaInconsistencia. Searching builds a filter ForCli from the search tabs, runs ForCliBll.Get
 * off the UI thread and refills dgvPesquisa. Grid selection loads the full record into the static
 * objSelecionado, which alterar and excluir require. Leaving the code or CNPJ field checks for an
 * existing record, and the Receita button merges data returned by a browser form into the fields.
 */
using System;
using System.Collections.Generic;
using ApSelbeMexCat17.view.generico;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.model;
using ZalvoVio.enumerators;
using ZalvoVio.abstracts;
using ZalvoVio.view;

namespace ApSelbeMexCat17.view
{
    public partial class FrmForCli : FrmGenericoCadastroPadrao
    {
        /// <summary>
        /// Static, so it is shared by every instance of this form and outlives it; other screens
        /// read it through retornaObjSelecionado. It is set by selecionaObjeto, selecionaForCli and
        /// existeForCliCadastrado, and cleared by excluir.
        /// </summary>
        public static ForCli objSelecionado = new ForCli();

        ForCliBll forCliBll = new ForCliBll();

        public FrmForCli()
        {
            InitializeComponent();
        }

        public override void configuraComponentes()
        {
            base.configuraComponentes();

            lblTituloForm.Text = " Cadastro de Cliente / Fornecedor";

            // Display and value members are set before the preenche calls assign DataSource, so
            // bound items show Sigla and NomeMunicipio from the start.
            preparaTabsPesquisa();

            cmbUf.DisplayMember = "Sigla";
            cmbUf.ValueMember = "id";
            Util.configuraPadraoComboBoxFiltrar(cmbUf);
            preencheCmbUf();

            cmbMunicipio.DisplayMember = "NomeMunicipio";
            cmbMunicipio.ValueMember = "id";
            Util.configuraPadraoComboBoxFiltrar(cmbMunicipio);
            preencheCmbMunicipio();

            Util.configuracaoPadraoDataGridView(dgvPesquisa, System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill);

            lblTodosRegistros.Text = Util.msnListaTodosRegistros;
        }

        public void preencheCmbUf()
        {
            try
            {
                UfBll ufBll = new UfBll();
                cmbUf.DataSource = ufBll.Get(null);
                // Binding a list selects its first item, so the selection is cleared to leave the
                // UF empty until the user picks one.
                cmbUf.SelectedItem = null;
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        public void preencheCmbMunicipio()
        {
            try
            {
                MunicipioBll municipioBll = new MunicipioBll();
                // All municipalities are loaded at once; this list is not narrowed by the UF
                // chosen.
                cmbMunicipio.DataSource = municipioBll.Get(null);
                cmbMunicipio.SelectedItem = null;
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        /// <summary>
        /// Clears the selection first, so an empty code leaves objSelecionado null. A match whose
        /// id differs from txtId (for example, txtId 0 on a new record and a stored record with id
        /// 7) is reported and loaded into the screen; a match with the same id is the record
        /// already being edited and is ignored.
        /// </summary>
        public void selecionaForCli()
        {
            objSelecionado = null;

            if (!string.IsNullOrEmpty(txtCdForCli.Text))
            {
                objSelecionado = forCliBll.getObjeto(txtCdForCli.Text);
                if (objSelecionado != null && objSelecionado.ForCliId != txtId.Value)
                {
                    Util.msnInformacao("O cliente: " + txtCdForCli.Text + ", já esta cadastrado!");
                    preencheTela(objSelecionado);
                }
            }
        }

        private void rdbFisica_Click(object sender, EventArgs e)
        {
            // A natural person has no CNPJ or state registration, so fixed values are written and
            // the fields and the Receita lookup are disabled.
            txtCnpj.Text = "00000000000000";
            txtInscEstadual.Text = "ISENTO";
            txtCnpj.Enabled = false;
            txtInscEstadual.Enabled = false;
            btnReceita.Enabled = false;
        }

        private void rdbJuridica_Click(object sender, EventArgs e)
        {
            // Clears the placeholders written by rdbFisica_Click and re-enables the fields.
            txtCnpj.Text = "";
            txtInscEstadual.Text = "";
            txtCnpj.Enabled = true;
            txtInscEstadual.Enabled = true;
            btnReceita.Enabled = true;
        }

        /// <summary>
        /// Restores the radio and enablement from a stored type without touching field text, unlike
        /// the click handlers. Those handlers are wired to Click, so setting Checked here does not
        /// rerun them. Any other enum value leaves the controls unchanged.
        /// </summary>
        private void verTipoInscricao(EnumTipoInscricao enumTipoInscricao)
        {
            if (enumTipoInscricao == EnumTipoInscricao.CPF)
            {
                rdbFisica.Checked = true;
                txtCnpj.Enabled = false;
                txtInscEstadual.Enabled = false;
                btnReceita.Enabled = false;
            }
            else if (enumTipoInscricao == EnumTipoInscricao.CNPJ)
            {
                rdbJuridica.Checked = true;
                txtCnpj.Enabled = true;
                txtInscEstadual.Enabled = true;
                btnReceita.Enabled = true;
                txtCnpj.Enabled = true;
            }
        }

        #region Operacao CRUD

        public override void incluir()
        {
            base.incluir();
            // An id of 0 marks a new record; salvar sends txtId.Value as ForCliId.
            txtId.Text = "0";

            // The CNPJ is editable only for new records; alterar makes it read-only.
            txtCnpj.ReadOnly = false;

            if (txtCdForCli.CanFocus)
            {
                txtCdForCli.Focus();
            }
        }

        public override void alterar()
        {
            // Editing needs a loaded record with a positive id; a null or unsaved selection only
            // shows a notice.
            if (objSelecionado != null && objSelecionado.ForCliId > 0)
            {
                base.alterar();

                preencheTela(objSelecionado);

                txtCnpj.ReadOnly = true;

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

        public override void salvar()
        {
            // Endereco, Municipio, Uf and ContatoTelefonico are written through directly, so any
            // null nested object raises an exception that the catch shows as an error.
            ForCli forCli = new ForCli();
            try
            {
                forCli.ForCliId = txtId.Value;
                forCli.EmpresaId = PeriodoSelecionado.EmpresaId;
                forCli.Codigo = txtCdForCli.Text;
                forCli.RazaoSocial = txtRazaoSocial.Text;
                forCli.Cnpj = txtCnpj.Text;
                forCli.InscricaoEstadual = txtInscEstadual.Text;
                forCli.Endereco.Logradouro = txtLogradouro.Text;
                forCli.Endereco.Numero = txtNrLogradouro.Text;
                forCli.Endereco.Complemento = txtComplemento.Text;
                forCli.Endereco.Cep = txtCep.Text;
                forCli.Endereco.Bairro = txtBairro.Text;
                // UF and municipality are sent by their displayed text, not by the combo boxes'
                // ValueMember ids.
                forCli.Endereco.Municipio.Uf.Sigla = cmbUf.Text;
                forCli.Endereco.Municipio.NomeMunicipio = cmbMunicipio.Text;
                forCli.ContatoTelefonico.Telefone = txtTelefone.Text;
                forCli.ContatoTelefonico.Ramal = txtRamal.Text;
                forCli.ContatoTelefonico.Fax = txtFax.Text;
                forCli.ContatoTelefonico.Celular = txtCelular.Text;
                forCli.Email = txtEmail.Text;
                forCli.TipoInscricao = rdbFisica.Checked ? EnumTipoInscricao.CPF : EnumTipoInscricao.CNPJ;

                forCliBll.Salvar(forCli);
                // On a validation failure the control named by RetornaInconsistencia inside
                // pnlCadastro gets focus and base.salvar is skipped, so the screen stays in edit
                // mode.
                if (RetornaInconsistencia.existeInconsistencia())
                {
                    Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                }
                else
                {
                    base.salvar();

                    // Refreshes the grid filtered by the saved name. pesquisar reads the filter
                    // text before its first await, so clearing it right after does not change that
                    // query.
                    txtRazaoSocialPesquisa.Text = forCli.RazaoSocial.ToString();
                    pesquisar();
                    txtRazaoSocialPesquisa.Text = string.Empty;
                }
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        public override void excluir()
        {
            // The confirmation shows the code and name; if the delete throws, the selection and
            // grid are left as they were.
            if (objSelecionado != null && objSelecionado.ForCliId > 0)
            {
                if (Util.msnConfirmacaoExclusaoRegistro(objSelecionado.Codigo, objSelecionado.RazaoSocial))
                {
                    try
                    {
                        forCliBll.Excluir(objSelecionado.ForCliId);
                        // The deleted record must not stay selected, or alterar and excluir would
                        // act on it.
                        objSelecionado = null;
                        base.excluir();
                        pesquisar();
                    }
                    catch (Exception erro)
                    {
                        Util.msnErro(erro.ToString());
                    }
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override async void pesquisar()
        {
            // Runs the base search step before building the filter.
            bk();

            Util.msnAguardando(this, "");

            ForCli forCli = new ForCli();

            try
            {
                // Only non-empty search fields are copied into the filter; the others keep
                // ForCli's defaults.
                if (txtCdForCliPesquisa.Text != "")
                {
                    forCli.Codigo = txtCdForCliPesquisa.Text;
                }

                if (txtRazaoSocialPesquisa.Text != "")
                {
                    forCli.RazaoSocial = txtRazaoSocialPesquisa.Text;
                }

                // The CNPJ mask excludes prompt and literal characters, so Text holds digits only.
                if (txtCnpjPEsquisa.Text != "")
                {
                    forCli.Cnpj = txtCnpjPEsquisa.Text;
                }

                // The query runs on a pool thread; the continuation resumes on the UI thread,
                // where the grid is changed.
                var objs = await System.Threading.Tasks.Task<List<ForCli>>.Run(() => { return forCliBll.Get(forCli); });

                dgvPesquisa.Rows.Clear();

                dgvPesquisa.AllowUserToAddRows = true;
                dgvPesquisa.ReadOnly = false;

                foreach (var obj in objs)
                {
                    System.Windows.Forms.Application.DoEvents();

                    dgvPesquisa.Rows.Add(
                        obj.ForCliId,
                        obj.Codigo,
                        obj.RazaoSocial,
                        obj.Cnpj
                    );
                }

                // Turning off the new-row line before counting keeps it out of Rows.Count; for
                // three results the count passed on is 3, not 4.
                dgvPesquisa.AllowUserToAddRows = false;

                setQtdRegistros(dgvPesquisa.Rows.Count);
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
            finally
            {
                // Closes the waiting message on success and on error alike.
                Util.destroiAguardando();
            }
        }

        /// <summary>
        /// Marked DebuggerHidden so the debugger steps over this call to base.pesquisar.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        private void bk()
        {
            base.pesquisar();
        }
        #endregion

        /// <summary>
        /// May return null when nothing is selected or after a delete.
        /// </summary>
        public static ForCli retornaObjSelecionado()
        {
            return objSelecionado;
        }

        private void selecionaObjeto()
        {
            try
            {
                if (dgvPesquisa.CurrentRow != null)
                {
                    // Column 0 is the hidden id column; the record is reloaded by id instead of
                    // built from the visible cells. A null cell leaves the previous selection in
                    // place.
                    if (dgvPesquisa.CurrentRow.Cells[0].Value != null)
                    {
                        objSelecionado = forCliBll.GetById(int.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));
                    }
                }
                else
                {
                    // Only a missing current row clears the selection.
                    objSelecionado = null;
                }
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        /// <summary>
        /// Copies every field to the screen and sets the person type last, so enablement matches
        /// the loaded record.
        /// </summary>
        private void preencheTela(ForCli forCli)
        {
            try
            {
                txtId.Value = forCli.ForCliId;
                txtCdForCli.Text = forCli.Codigo;
                txtRazaoSocial.Text = forCli.RazaoSocial;
                txtCnpj.Text = forCli.Cnpj;
                txtInscEstadual.Text = forCli.InscricaoEstadual;
                txtLogradouro.Text = forCli.Endereco.Logradouro;
                txtNrLogradouro.Text = forCli.Endereco.Numero;
                txtComplemento.Text = forCli.Endereco.Complemento;
                txtCep.Text = forCli.Endereco.Cep;
                txtBairro.Text = forCli.Endereco.Bairro;
                cmbUf.Text = forCli.Endereco.Municipio.Uf.Sigla;
                cmbMunicipio.Text = forCli.Endereco.Municipio.NomeMunicipio;
                txtTelefone.Text = forCli.ContatoTelefonico.Telefone;
                txtRamal.Text = forCli.ContatoTelefonico.Ramal;
                txtFax.Text = forCli.ContatoTelefonico.Fax;
                txtCelular.Text = forCli.ContatoTelefonico.Celular;
                txtEmail.Text = forCli.Email;
                verTipoInscricao(forCli.TipoInscricao);
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        private void preencheTelaReceitaFederal()
        {
            // Without a connection only a notice is shown and the fields are untouched.
            if (Util.estaConectadoWeb())
            {
                FrmWebBrowser frmWebBrowser = new FrmWebBrowser();
                frmWebBrowser.abrePagina(txtCnpj.Text);
                // ShowDialog blocks until the browser form closes, so retornaReceita is read only
                // afterwards.
                frmWebBrowser.ShowDialog();

                RetornoReceitaFederal retornoReceitaFederal = frmWebBrowser.retornaReceita();

                try
                {
                    // A non-empty DataAbertura is taken to mean the lookup returned data; the user
                    // must still confirm before fields are overwritten.
                    if (!string.IsNullOrEmpty(retornoReceitaFederal.DataAbertura) && Util.msnConfirmacao("Deseja preencher os campos do formulário com dados do site da receita federal ?"))
                    {
                        ForCli forCli = new ForCli();

                        forCli.Cnpj = retornoReceitaFederal.Cnpj;
                        forCli.RazaoSocial = retornoReceitaFederal.RazaoSocial;
                        forCli.Endereco.Logradouro = retornoReceitaFederal.Endereco.Logradouro;
                        forCli.Endereco.Numero = retornoReceitaFederal.Endereco.Numero;
                        forCli.Endereco.Complemento = retornoReceitaFederal.Endereco.Complemento;
                        forCli.Endereco.Cep = retornoReceitaFederal.Endereco.Cep;
                        forCli.Endereco.Bairro = retornoReceitaFederal.Endereco.Bairro;
                        forCli.Endereco.Municipio.NomeMunicipio = retornoReceitaFederal.Endereco.Municipio.NomeMunicipio;
                        forCli.Endereco.Municipio.Uf.Sigla = retornoReceitaFederal.Endereco.Municipio.Uf.Sigla;
                        // Insc. Estadual, telefone, fax, ramal, celular, email, código and the id
                        // are kept from the screen.
                        forCli.InscricaoEstadual = txtInscEstadual.Text;
                        forCli.ContatoTelefonico.Telefone = txtTelefone.Text;
                        forCli.ContatoTelefonico.Fax = txtFax.Text;
                        forCli.ContatoTelefonico.Ramal = txtRamal.Text;
                        forCli.ContatoTelefonico.Celular = txtCelular.Text;
                        forCli.Email = txtEmail.Text;
                        forCli.Codigo = txtCdForCli.Text;
                        forCli.ForCliId = txtId.Value;

                        preencheTela(forCli);
                    }
                }
                catch (Exception erro)
                {
                    Util.msnErro(erro.ToString());
                }
            }
            else
            {
                Util.msnInformacao("Não exite conexão ativa com a internet!");
            }
        }

        /// <summary>
        /// Assigns objSelecionado with whatever the lookup returns, even when it is not a
        /// duplicate. A match with another id (for example, txtId 0 and a stored id of 12) triggers
        /// an alert and alterar, which loads that record and locks the CNPJ.
        /// </summary>
        private void existeForCliCadastrado(string cnpj)
        {
            try
            {
                if (!string.IsNullOrEmpty(cnpj))
                {
                    objSelecionado = forCliBll.getForCliCnpj(cnpj);
                    if (objSelecionado != null && objSelecionado.ForCliId != txtId.Value)
                    {
                        Util.msnAlerta("Cliente/Fornecedor Já Cadastrado!");
                        alterar();
                    }
                }
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        #region Eventos

        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps objSelecionado in step with the grid's current row.
            selecionaObjeto();
        }

        private void dgvPesquisa_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes straight to editing the row that SelectionChanged selected.
            alterar();
        }

        private void btnReceita_Click(object sender, EventArgs e)
        {
            preencheTelaReceitaFederal();
        }

        /// <summary>
        /// Checks for an existing record by code as soon as the field loses focus.
        /// </summary>
        private void txtCdForCli_Leave(object sender, EventArgs e)
        {
            selecionaForCli();
        }

        private void txtCnpj_Leave(object sender, EventArgs e)
        {
            // An empty CNPJ skips the duplicate check.
            if (!string.IsNullOrEmpty(txtCnpj.Text))
            {
                existeForCliCadastrado(txtCnpj.Text);
            }
        }

        #endregion
    }
}
