/*
 * Handles adding, editing, deleting and searching CFOP records, building on the generic register
 * form. `pesquisar` fetches records through `CfopBll` on a worker task and fills `dgvPesquisa`.
 * Each selection change copies the current row into the static `objSelecionado`, which `alterar`
 * and `excluir` then act on. `salvar` builds a `Cfop` from the edit fields and checks
 * `RetornaInconsistencia` after saving. Only when it reports nothing does it finish the base save
 * and search again by the saved number.
 */
using ApSelbeMexCat17.view.generico;
using ZalvoVio.abstracts;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ApSelbeMexCat17.view
{
    public partial class FrmCfop : FrmGenericoCadastroPadrao
    {
        /// <summary>
        /// Shared by `salvar`, `excluir` and `pesquisar` for every data access.
        /// </summary>
        private CfopBll cfopBll;

        /// <summary>
        /// Holds the row last selected in the grid; a `CfopId` of 0 means nothing is selected. It
        /// is static, so `retornaObjSelecionado` can hand it out without an instance.
        /// </summary>
        private static Cfop objSelecionado = new Cfop();

        public FrmCfop()
        {
            cfopBll = new CfopBll();
            InitializeComponent();
        }

        #region rotinas sobrepostas

        public override void configuraComponentes()
        {
            base.configuraComponentes();

            preparaTabsPesquisa();
            lblTituloForm.Text = " Cadastro de CFOP";

            // These are set before the data source arrives, so the combo shows each item's
            // `ToString()` and binds `SelectedValue` to `NumeroColuna` once the list loads.
            cmbColunaImpressao.DisplayMember = "ToString()";
            cmbColunaImpressao.ValueMember = "NumeroColuna";
            preencheCmbColunaImpressao();

            lblTodosRegistros.Text = Util.msnListaTodosRegistros;

            Util.configuracaoPadraoDataGridView(dgvPesquisa, DataGridViewAutoSizeColumnsMode.Fill);
        }

        /// <summary>
        /// The list is loaded on the thread pool, and the `await` resumes on the UI thread before
        /// assigning `DataSource`. `configuraComponentes` does not wait for this load to finish.
        /// </summary>
        public async void preencheCmbColunaImpressao()
        {
            try
            {
                cmbColunaImpressao.DataSource =
                    await Task.Run(() => { return ColunaImpressaoBll.getListObjeto(); });
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        public override void incluir()
        {
            base.incluir();

            // An id of 0 marks a new record; `salvar` sends this value as `CfopId`.
            txtId.Text = "0";
            if (txtNrCfop.CanFocus)
            {
                txtNrCfop.Focus();
            }
        }

        public override void alterar()
        {
            // A positive `CfopId` means a grid row has been selected. Double-clicking the grid
            // also comes through here.
            if (objSelecionado.CfopId > 0)
            {
                base.alterar();
                preencheTela(objSelecionado);

                if (txtNrCfop.CanFocus)
                {
                    txtNrCfop.Focus();
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void salvar()
        {
            Cfop cfop = new Cfop();

            try
            {
                cfop.CfopId = txtId.Value;
                cfop.NumeroCfop = txtNrCfop.Value;
                // `nudNrCfopComp` has a `Maximum` of 7 from the designer, so the cast fits in a
                // short.
                cfop.NumeroCfopComplemento = (short)nudNrCfopComp.Value;
                // An empty combo text yields 0; otherwise the bound `NumeroColuna` is used. For
                // example, a `SelectedValue` of 3 becomes "3" and then parses to 3.
                cfop.ColunaImpressao.NumeroColuna =
                    short.Parse((string.IsNullOrEmpty(cmbColunaImpressao.Text) ? 0 : cmbColunaImpressao.SelectedValue).ToString());
                cfop.Descricao = txtDsCfop.Text;

                cfopBll.Salvar(cfop);
                // Validation problems come back through `RetornaInconsistencia` rather than as
                // exceptions. In that case the named control is focused and `base.salvar` is
                // skipped.
                if (RetornaInconsistencia.existeInconsistencia())
                {
                    Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                }
                else
                {
                    base.salvar();

                    // `pesquisar` reads this box before its first `await`, so clearing it right
                    // afterwards does not lose the filter.
                    txtNrCfopPesquisa.Text = cfop.NumeroCfop.ToString();
                    pesquisar();
                    txtNrCfopPesquisa.Text = string.Empty;
                }
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        public override void excluir()
        {
            if (objSelecionado.CfopId > 0)
            {
                if (Util.msnConfirmacaoExclusaoRegistro(objSelecionado.NumeroCfop.ToString(), objSelecionado.NumeroCfopComplemento.ToString()))
                {
                    try
                    {
                        // The record is deleted by id, then the base form updates its state and
                        // the grid is searched again.
                        cfopBll.Excluir(objSelecionado.CfopId);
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
            // The wait indicator shown next is removed in the `finally` block, even when the
            // search fails.
            base.pesquisar();
            Util.msnAguardando(this, "");
            Cfop cfop = new Cfop();

            try
            {
                // Each filter is set only when its search box has text; otherwise that field keeps
                // its default from `new Cfop()`.
                if (txtNrCfopPesquisa.Text != "")
                {
                    cfop.NumeroCfop = txtNrCfopPesquisa.Value;
                }
                if (txtDsCfopPesquisa.Text != "")
                {
                    cfop.Descricao = txtDsCfopPesquisa.Text;
                }

                dgvPesquisa.Rows.Clear();
                dgvPesquisa.AllowUserToAddRows = true;
                dgvPesquisa.ReadOnly = false;

                List<Cfop> listCfop =
                    await Task.Run(() => { return cfopBll.Get(cfop); });

                foreach (Cfop retorno in listCfop)
                {
                    // `Application.DoEvents()` lets the form process messages between row
                    // insertions.
                    Application.DoEvents();
                    // The cell order follows the designer's column order, which `selecionaObjeto`
                    // relies on when it reads indices 0 to 4. The complement is padded to two
                    // digits: 5 shows as "05" and parses back to 5.
                    dgvPesquisa.Rows.Add(
                        retorno.CfopId,
                        retorno.NumeroCfop,
                        string.Format("{0:00}", retorno.NumeroCfopComplemento),
                        retorno.Descricao,
                        retorno.ColunaImpressao.NumeroColuna,
                        retorno.ColunaImpressao.ToString()
                        );
                }

                // With adding turned off, `Rows.Count` no longer includes the new-row placeholder,
                // so the count covers only the fetched records.
                dgvPesquisa.AllowUserToAddRows = false;
                setQtdRegistros(dgvPesquisa.Rows.Count);
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
            finally
            {
                Util.destroiAguardando();
            }
        }

        #endregion

        #region metodos particulares

        public static Cfop retornaObjSelecionado()
        {
            return objSelecionado;
        }

        private void selecionaObjeto()
        {
            try
            {
                if (dgvPesquisa.CurrentRow != null)
                {
                    // A row whose id cell is null leaves the previous selection unchanged.
                    if (dgvPesquisa.CurrentRow.Cells[0].Value != null)
                    {
                        objSelecionado.CfopId =
                            int.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString());
                        objSelecionado.NumeroCfop =
                            int.Parse(dgvPesquisa.CurrentRow.Cells[1].Value.ToString());
                        objSelecionado.NumeroCfopComplemento =
                            short.Parse(dgvPesquisa.CurrentRow.Cells[2].Value.ToString());
                        objSelecionado.Descricao =
                            dgvPesquisa.CurrentRow.Cells[3].Value.ToString();
                        // Only the column number is copied into `objSelecionado`, not the print
                        // column's display text.
                        objSelecionado.ColunaImpressao.NumeroColuna =
                            short.Parse(dgvPesquisa.CurrentRow.Cells[4].Value.ToString());
                    }
                }
                else
                {
                    objSelecionado = new Cfop();
                }
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        private void preencheTela(Cfop cfop)
        {
            try
            {
                txtId.Value =
                    cfop.CfopId;
                txtNrCfop.Text =
                    cfop.NumeroCfop.ToString();
                nudNrCfopComp.Value = cfop.NumeroCfopComplemento;
                // This works only if a combo item has a `NumeroColuna` equal to this value.
                cmbColunaImpressao.SelectedValue =
                    cfop.ColunaImpressao.NumeroColuna;
                txtDsCfop.Text =
                    cfop.Descricao;
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }

        }

        #endregion

        #region eventos

        /// <summary>
        /// Keeps `objSelecionado` in step with the grid's current row.
        /// </summary>
        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e)
        {
            selecionaObjeto();
        }

        private void dgvPesquisa_DoubleClick(object sender, EventArgs e)
        {
            alterar();
        }

        #endregion
    }
}
