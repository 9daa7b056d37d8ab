/*
 * Maintains ECF equipment records (fabrication number, PDV number, description) on top of the
 * generic registration form, through the bll layer. Selecting a grid row reloads that record by id
 * into the static objSelecionado, which alterar and excluir then read. salvar builds a model from
 * the edit fields and checks RetornaInconsistencia afterwards instead of relying on exceptions.
 * pesquisar fills the grid from either a filtered or an unfiltered Get, depending on which search
 * fields hold text.
 */
using ZalvoVio.entity;
using System;
using System.Linq;
using System.Windows.Forms;
using model = ZalvoVio.model;
using bll = ZalvoVio.bll;

namespace ApSelbeMexCat17.view {
    public partial class FrmEquipamentoECF : view.generico.FrmGenericoCadastroPadrao {

        /// <summary>
        /// Static, so it is shared by every instance of the form and exposed through
        /// retornaObjSelecionado; selecionaObjeto replaces it on each grid selection change, and
        /// excluir nulls it.
        /// </summary>
        public static model.EquipamentoEcf objSelecionado = new model.EquipamentoEcf();

        public FrmEquipamentoECF() {
            InitializeComponent();
        }

        public override void configuraComponentes() {
            base.configuraComponentes();
            this.lblTituloForm.Text = " Cadastro de Equipamento EFC";
            preparaTabsPesquisa();

            lblTodosRegistros.Text = Util.msnListaTodosRegistros;

            Util.configuracaoPadraoDataGridView(this.dgvPesquisa, DataGridViewAutoSizeColumnsMode.Fill);
        }

        #region "Eventos do Form"

        public override void incluir() {
            base.incluir();
            // Resets the hidden id so that salvar does not send the id of a record loaded earlier
            // by preencheTela.
            txtId.Text = "0";

            if (txtNrFabricacao.CanFocus) {
                txtNrFabricacao.Focus();
            }
        }

        public override void alterar() {
            // Editing needs a loaded selection with a positive id; otherwise only the not-selected
            // message is shown and base.alterar is never called.
            if (objSelecionado != null && objSelecionado.EquipamentoEcfId > 0) {
                base.alterar();
                preencheTela(objSelecionado);

                if (txtDsECF.CanFocus) {
                    txtDsECF.Focus();
                }
            } else {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void salvar() {
            bll.EquipamentoEcfBll objBll = new bll.EquipamentoEcfBll();
            model.EquipamentoEcf objEquipamentoEcf = new model.EquipamentoEcf();

            try {
                // txtId is hidden and disabled, so its value comes only from incluir or
                // preencheTela.
                objEquipamentoEcf.EquipamentoEcfId = txtId.Value;
                objEquipamentoEcf.EmpresaId = PeriodoSelecionado.EmpresaId;
                objEquipamentoEcf.NumeroFabricacao = txtNrFabricacao.Text;
                objEquipamentoEcf.NumeroPdv = txtNrEcf.Value;
                objEquipamentoEcf.Descricao = txtDsECF.Text;

                objBll.Salvar(objEquipamentoEcf);

                // When validation fails, focus moves to the control named in the inconsistency,
                // inside pnlCadastro, and base.salvar is skipped.
                if (RetornaInconsistencia.existeInconsistencia()) {
                    Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                } else {
                    base.salvar();

                    // Puts the saved PDV number into the search box so the following pesquisar can
                    // narrow the grid to it, then clears both Text and Value so later searches are
                    // not filtered by it.
                    txtNrECFPesquisa.Value = objEquipamentoEcf.NumeroPdv;
                    pesquisar();

                    txtNrECFPesquisa.Text = string.Empty;
                    txtNrECFPesquisa.Value = 0;
                }
            } catch (Exception error) {
                Util.msnErro(error.ToString());
            }
        }

        public override void excluir() {
            if (objSelecionado != null && objSelecionado.EquipamentoEcfId > 0) {
                if (Util.msnConfirmacaoExclusaoRegistro(objSelecionado.NumeroPdv.ToString(), objSelecionado.Descricao)) {
                    try {
                        bll.EquipamentoEcfBll objBll = new bll.EquipamentoEcfBll();

                        objBll.Excluir(objSelecionado.EquipamentoEcfId);
                        // Cleared before pesquisar repopulates the grid; the selection change
                        // raised by the new rows may set it again.
                        objSelecionado = null; // zera a var. de seleção (boa prática)

                        base.excluir();
                        pesquisar();
                    } catch (Exception error) {
                        Util.msnErro(error.ToString());
                    }
                }
            } else {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void pesquisar() {
            base.pesquisar();

            Util.msnAguardando(this, "");

            bll.EquipamentoEcfBll objBll = new bll.EquipamentoEcfBll();
            model.EquipamentoEcf objEquipamentoEcf = new model.EquipamentoEcf();

            System.Collections.Generic.IEnumerable<model.EquipamentoEcf> lstEquipamentoEcf = null;

            try {
                // With both fields filled, a row must match the number exactly and contain the
                // text, for example 12 and "Caixa" keep only PDV 12 rows whose description
                // contains "Caixa". With one field filled, only that test applies. Filtering runs
                // in memory over Get with an empty model, while no filter at all calls Get(null).
                if (!string.IsNullOrEmpty(txtNrECFPesquisa.Text) || !string.IsNullOrEmpty(txtDsECFPesquisa.Text)) {
                    if ((!string.IsNullOrEmpty(txtNrECFPesquisa.Text)) && (!string.IsNullOrEmpty(txtDsECFPesquisa.Text))) {
                        lstEquipamentoEcf = objBll.Get(objEquipamentoEcf).ToList().Where(x => x.NumeroPdv == txtNrECFPesquisa.Value && x.Descricao.Contains(txtDsECFPesquisa.Text));
                    } else if ((!string.IsNullOrEmpty(txtNrECFPesquisa.Text))) {
                        lstEquipamentoEcf = objBll.Get(objEquipamentoEcf).ToList().Where(x => x.NumeroPdv == txtNrECFPesquisa.Value);
                    } else {
                        lstEquipamentoEcf = objBll.Get(objEquipamentoEcf).ToList().Where(x => x.Descricao.Contains(txtDsECFPesquisa.Text));
                    }
                } else {
                    lstEquipamentoEcf = objBll.Get(null);
                }

                dgvPesquisa.Rows.Clear();

                foreach (model.EquipamentoEcf item in lstEquipamentoEcf) {
                    // Lets the waiting indicator repaint while rows are added, but other UI events
                    // may also run in the middle of the loop.
                    Application.DoEvents();

                    dgvPesquisa.AllowUserToAddRows = true;
                    dgvPesquisa.ReadOnly = false;

                    dgvPesquisa.Rows.Add(item.EquipamentoEcfId,
                                         item.NumeroFabricacao,
                                         item.NumeroPdv,
                                         item.Descricao);
                }

                // Turned off before counting, so Rows.Count excludes the new-row placeholder.
                dgvPesquisa.AllowUserToAddRows = false;

                // atualiza o label de registros
                setQtdRegistros(dgvPesquisa.Rows.Count);
            } catch (Exception error) {
                Util.msnErro(error.ToString());
            } finally {
                Util.destroiAguardando();
            }  
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Lets other code read the last selected record without holding a form instance.
        /// </summary>
        public static model.EquipamentoEcf retornaObjSelecionado() {
            return objSelecionado;
        }

        /// <summary>
        /// Reads the id from hidden column 0 and fetches the full record. A row whose id cell is
        /// null leaves the previous selection in place, while having no current row clears it; a
        /// parse error is caught and shown.
        /// </summary>
        private void selecionaObjeto() {
            try {
                if (dgvPesquisa.CurrentRow != null) {
                    if (dgvPesquisa.CurrentRow.Cells[0].Value != null) {
                        bll.EquipamentoEcfBll objBll = new bll.EquipamentoEcfBll();

                        objSelecionado = objBll.GetById(int.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));
                    }
                } else {
                    objSelecionado = null;
                }
            } catch (Exception error) {
                Util.msnErro(error.ToString());
            }
        }

        /// <summary>
        /// Called by alterar after base.alterar, so the fields are filled once the form is in edit
        /// mode.
        /// </summary>
        private void preencheTela(model.EquipamentoEcf equipamentoEcf) {
            try {
                txtId.Value = equipamentoEcf.EquipamentoEcfId;
                txtNrFabricacao.Text = equipamentoEcf.NumeroFabricacao;
                txtNrEcf.Value = equipamentoEcf.NumeroPdv;
                txtDsECF.Text = equipamentoEcf.Descricao;
            } catch (Exception error) {
                Util.msnErro(error.ToString());
            }
        }

        #endregion

        #region "Eventos de Componentes"

        /// <summary>
        /// Goes through alterar, so the same selection check applies to a double-click.
        /// </summary>
        private void dgvPesquisa_DoubleClick(object sender, EventArgs e) {
            alterar();
        }

        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e) {
            selecionaObjeto();
        }

        #endregion
    }
}
