/*
 * Lists, creates, edits and deletes Redução Z records through ReducaoZBll, moving data between the
 * entity and the edit panel fields. Selecting a grid row reloads the full record by the id in
 * hidden column 0 and stores it in the static objSelecionado; alterar, excluir and
 * retornaObjSelecionado read it from there. pesquisar fills the grid by month and year, by counter
 * number, or with all records, and the three cklbConsulta entries match those three cases. Errors
 * are shown through Util message calls rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ApSelbeMexCat17.view.generico;
using ZalvoVio.abstracts;
using ZalvoVio.enumerators;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.model;

namespace ApSelbeMexCat17.view
{
    public partial class FrmReducaoZ : FrmGenericoCadastroPadrao
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form; excluir sets it to null, which is
        /// why alterar and excluir check for null before using it.
        /// </summary>
        public static ReducaoZ objSelecionado = new ReducaoZ();

        public FrmReducaoZ()
        {
            InitializeComponent();
        }

        public override void configuraComponentes()
        {
            base.configuraComponentes();
            this.lblTituloForm.Text = " Cadastro Redução Z";
            preparaTabsPesquisa();

            Util.configuracaoPadraoDataGridView(dgvPesquisa, DataGridViewAutoSizeColumnsMode.Fill);
            lblTodosRegistros.Text = Util.msnListaTodosRegistros;

            // ValueMember must name EquipamentoEcfId so that preencheTela can pick the equipment
            // by setting SelectedValue to that id.
            cmbEqECF.ValueMember = "EquipamentoEcfId";
            cmbEqECF.DisplayMember = "ToString";
            PreencherMeses();
            PreencherEquipamentosECfs();

        }
        public void PreencherMeses()
        {
            cmbMes.DataSource = Enum.GetValues(typeof(EnumMes));
            // No month is chosen until the user picks one, so the search lists all by default.
            cmbMes.SelectedItem = null;
        }

        public void PreencherEquipamentosECfs()
        {
            // The bound items are EquipamentoEcf objects, and salvar casts SelectedItem back to
            // that type.
            cmbEqECF.DataSource = new EquipamentoEcfBll().Get(null);
        }

        public override void incluir()
        {
            base.incluir();
            // Id 0 is what the form writes for a new entry; alterar and excluir only act on ids
            // above 0.
            this.txtId.Text = "0";
            if (cdtEmissao.CanFocus)
            {
                this.cdtEmissao.Focus();
            }
        }

        public override void alterar()
        {
            // Editing only starts when a loaded record with a positive id is selected; otherwise
            // the user is told that nothing is selected.
            if (FrmReducaoZ.objSelecionado != null && FrmReducaoZ.objSelecionado.ReducaoZId > 0)
            {
                base.alterar();
                this.preencheTela(objSelecionado);
                if (cdtEmissao.CanFocus)
                {
                    this.cdtEmissao.Focus();
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void salvar()
        {
            ReducaoZBll bll = new ReducaoZBll();
            ReducaoZ reducaoZ = new ReducaoZ();
            try
            {
                reducaoZ.ReducaoZId = txtId.Value;
                // The date goes through ToString and back through DateTime.Parse, so an empty date
                // field throws here and the catch below reports it through msnErro.
                reducaoZ.DataEmissao = DateTime.Parse(cdtEmissao.Value.ToString());
                reducaoZ.NumeroContadorReducaoZ = txtNrContRedZ.Value;
                reducaoZ.NumeroOrdemInicio = txtNrOrdemInicio.Value;
                reducaoZ.NumeroOrdemFim = txtNrOrdemFim.Value;
                reducaoZ.ValorTotalizadorDiaInicio = txtVlTotalDiaInicio.Value;
                reducaoZ.ValorTotalizadorDiaFim = txtVlTotalDiaFim.Value;
                reducaoZ.EquipamentoECF = (EquipamentoEcf)cmbEqECF.SelectedItem;
                bll.Salvar(reducaoZ);
                // Salvar reports validation problems through the static RetornaInconsistencia
                // state, not by throwing, so the offending control is focused by name and the
                // message is shown instead of finishing the save.
                if (RetornaInconsistencia.existeInconsistencia())
                {
                    Util.focusControl((Control)this.pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                }
                else
                {
                    base.salvar();
                    this.txtNrContRedZ.Value = reducaoZ.NumeroContadorReducaoZ;
                    this.pesquisar();
                    txtNrContRedZ.Text = string.Empty;
                    txtNrContRedZ.Value = 0;
                }
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }

        public override void excluir()
        {
            if (objSelecionado != null && objSelecionado.ReducaoZId > 0)
            {
                // The confirmation shows the date as dd/MM/yyyy and a line such as "Caixa 1 -
                // Contador: 42 ", built from the equipment description and the counter.
                if (Util.msnConfirmacaoExclusaoRegistro(FrmReducaoZ.objSelecionado.DataEmissao.ToString("dd/MM/yyyy"), String.Format("{0} - Contador: {1} ", FrmReducaoZ.objSelecionado.EquipamentoECF.Descricao, FrmReducaoZ.objSelecionado.NumeroContadorReducaoZ)))
                {
                    try
                    {
                        new ReducaoZBll().Excluir(FrmReducaoZ.objSelecionado.ReducaoZId);
                        // Cleared before the grid reloads so the deleted record cannot be edited
                        // or deleted again from the stale selection.
                        FrmReducaoZ.objSelecionado = null;
                        base.excluir();
                        this.pesquisar();
                    }
                    catch (Exception ex)
                    {
                        Util.msnErro(ex.Message);
                    }
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void pesquisar()
        {
            base.pesquisar();
            Util.msnAguardando(this, "");
            ReducaoZBll bll = new ReducaoZBll();
            IEnumerable<ReducaoZ> lista = null;
            try
            {
                // Month takes precedence: with a month and a year the search goes by reference;
                // only without a month does the counter field apply; with both empty all records
                // are listed.
                if (!String.IsNullOrEmpty(cmbMes.Text) || !String.IsNullOrEmpty(txtNrContRedZPesquisa.Text))
                {
                    if (!String.IsNullOrEmpty(cmbMes.Text) && !String.IsNullOrEmpty(nudAno.Text))
                    {
                        EnumMes mes;
                        Enum.TryParse(cmbMes.Text, out mes);

                        // GetHashCode of an enum backed by int equals the member's numeric value,
                        // so that number is passed as the month.
                        lista = bll.ObterPorReferencia(mes.GetHashCode(), (int)nudAno.Value);
                    }
                    else if (!String.IsNullOrEmpty(txtNrContRedZPesquisa.Text))
                    {
                        // Filtering happens in memory after loading every record; typing 15 keeps
                        // only records whose counter equals 15.
                        lista = bll.Get(null).ToList().Where(x => x.NumeroContadorReducaoZ == txtNrContRedZPesquisa.Value);
                    }
                }
                else 
                {
                    lista = bll.Get(null);
                }

                dgvPesquisa.Rows.Clear();

                foreach (ReducaoZ item in lista)
                {
                    // DoEvents lets the window repaint and the waiting message stay live while
                    // many rows are added.
                    Application.DoEvents();
                    dgvPesquisa.AllowUserToAddRows = true;
                    dgvPesquisa.ReadOnly = false;
                    // Values are added in the designer's column order; cell 0 carries the record
                    // id that selecionaObjeto reads back, and both totals are formatted with "N".
                    dgvPesquisa.Rows.Add(item.ReducaoZId
                                        , item.EquipamentoECF.EmpresaId
                                        , item.DataEmissao.ToString("dd/MM/yyyy")
                                        , item.NumeroOrdemInicio
                                        , item.NumeroOrdemFim
                                        , item.ValorTotalizadorDiaInicio.ToString("N")
                                        , item.ValorTotalizadorDiaFim.ToString("N")
                                        , item.NumeroContadorReducaoZ
                                        );
                }
                // Turning this off after the loop removes the new-row placeholder, so Rows.Count
                // equals the number of records passed to setQtdRegistros.
                dgvPesquisa.AllowUserToAddRows = false;
                this.setQtdRegistros(dgvPesquisa.Rows.Count);
            }
            catch (Exception er)
            {
                Util.msnErro(er.ToString());
            }
            finally
            {
                Util.destroiAguardando();
            }
        }

        public static ReducaoZ retornaObjSelecionado()
        {
            return FrmReducaoZ.objSelecionado;
        }

        private void selecionaObjeto()
        {
            try
            {
                if (dgvPesquisa.CurrentRow != null)
                {
                    // A row whose first cell is empty leaves the previous selection in place;
                    // otherwise the record is fetched again by id instead of being rebuilt from
                    // the grid cells.
                    if (dgvPesquisa.CurrentRow.Cells[0].Value != null)
                    {
                        FrmReducaoZ.objSelecionado = new ReducaoZBll().GetById(int.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));
                    }
                }
                else
                {
                    FrmReducaoZ.objSelecionado = null;
                }
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        private void preencheTela(ReducaoZ reducaoZ)
        {
            try
            {
                this.txtId.Value = reducaoZ.ReducaoZId;
                this.cdtEmissao.Value = reducaoZ.DataEmissao;
                this.txtNrContRedZ.Value = reducaoZ.NumeroContadorReducaoZ;
                this.txtNrOrdemInicio.Value = reducaoZ.NumeroOrdemInicio;
                this.txtNrOrdemFim.Value = reducaoZ.NumeroOrdemFim;
                this.txtVlTotalDiaInicio.Value = reducaoZ.ValorTotalizadorDiaInicio;
                this.txtVlTotalDiaFim.Value = reducaoZ.ValorTotalizadorDiaFim;
                // SelectedValue is matched against the ValueMember set in configuraComponentes, so
                // the equipment list must already be bound when this runs.
                this.cmbEqECF.SelectedValue = reducaoZ.EquipamentoECF.EquipamentoEcfId;
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e)
        {
            this.selecionaObjeto();
        }

        private void dgvPesquisa_DoubleClick(object sender, EventArgs e)
        {
            // A double-click edits the record that the SelectionChanged handler has already loaded
            // into objSelecionado.
            this.alterar();
        }
    }
}
