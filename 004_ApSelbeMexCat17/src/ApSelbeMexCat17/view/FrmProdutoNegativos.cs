/*
 * Lists, for the selected period, the note items that leave a product with a negative stock
 * balance, one grid row per item. When the form is shown, it configures the grid and fills it from
 * the negative list kept by CalculoProdutoBll. Before filling, the product calculation runs on a
 * worker thread if a recalculation is asked for or if no general calculation is recorded yet.
 * Selecting a row copies its cells into produtoNegativoSelecionado, which the NF button uses to
 * open the entry or exit note. The checkbox column drives both the spreadsheet report and the
 * deletion of items, and deletion refills the grid. Every method reads cells by index 0 to 8,
 * following the column order the designer adds, so that order must be kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalvoVio.bll;
using ZalvoVio.dao.bll;
using ZalvoVio.enumerators;
using ZalvoVio.entity;
using ZalvoVio.model;

namespace ApSelbeMexCat17.view
{
    public partial class FrmProdutoNegativos : Form
    {
        /// <summary>
        /// Filled from the current row by selecionaRegistro. It is created in the constructor, so
        /// it is never null, even before any row is selected.
        /// </summary>
        ProdutoNegativo produtoNegativoSelecionado;
        /// <summary>
        /// Reused buffer for the spreadsheet report. It is cleared at the start of every build.
        /// </summary>
        List<RelatorioCalculoProduto> lstRelCalcProduto;
        relatorios.FrmRelCalculoPlanilhaProduto frmRelCalculoProduto;
        CalculoProdutoBll calculoProdutoBll;

        /// <summary>
        /// True means the next press of btnMarcar checks every row. marcarTodos and desmarcarTodos
        /// each flip it and switch the button text to match.
        /// </summary>
        Boolean todosSelecioado = true;
        
        public FrmProdutoNegativos()
        {
            calculoProdutoBll = new CalculoProdutoBll();
            InitializeComponent();
            frmRelCalculoProduto = new relatorios.FrmRelCalculoPlanilhaProduto();
            lstRelCalcProduto = new List<RelatorioCalculoProduto>();
            produtoNegativoSelecionado = new ProdutoNegativo();
        }

        
        private void configuracao()
        {
            Util.configuracaoPadraoDataGridView(dgvProdutoNegativos,DataGridViewAutoSizeColumnsMode.None);
            new ApSelbeMexCat17.Classes.MoveTela(lblTituloForm, this);
        }
        
        /// <summary>
        /// Because this is async void, callers get control back at the first await and cannot wait
        /// for the fill to finish. When calculcar is false, calculaProduto(0) runs only if
        /// CalculoProdutoBll.foiCalculadoGeral() reports no general calculation. The calculation
        /// runs on the thread pool while the waiting message is up.
        /// </summary>
        public async void preencheTodosNegativos(Boolean calculcar = false) {
            this.Refresh();
            Util.msnAguardando(this,"Gerando Relação dos Produto Negativos, do periodo: " + PeriodoSelecionado.MesAnoReferenciaFormatada);
            if (calculcar || !CalculoProdutoBll.foiCalculadoGeral())
                await Task.Run(() =>
                {
                     calculoProdutoBll.calculaProduto(0);
                });
   
            // The grid is filled in list order, and excluirProdutoNotas removes from this same
            // list by grid row index, so row i must match list element i.
            List<ProdutoNegativo> lstProdutoNegativos = CalculoProdutoBll.getListProdutoNegativo();

            int totalProduto = 0;
            // Products are counted only when the id changes from the previous row, so the count is
            // right only if rows of one product are adjacent. For ids 5, 5, 7, 5 it gives 3.
            // Because val_anterior starts at 0, a first row with ProdutoId 0 is not counted.
            int val_anterior = 0;

            dgvProdutoNegativos.Rows.Clear();
            dgvProdutoNegativos.AllowUserToAddRows = true;
            dgvProdutoNegativos.ReadOnly = false;
            foreach (ProdutoNegativo item in lstProdutoNegativos)
            {
                // Values follow the column order. The checkbox starts unchecked, so Boolean.Parse
                // on cell 0 always has a value. Cell 2 holds the raw enum, which selecionaRegistro
                // parses back.
                dgvProdutoNegativos.Rows.Add(new Object[] {
                    false,
                    (item.TipoNota == EnumTipoNota.E ? "Entrada" : "Saída"), 
                    item.TipoNota, item.Serie, 
                    item.NumeroNota, 
                    item.ItemId, 
                    item.ProdutoId, 
                    item.ProdutoCodigo, 
                    item.QuantidadeSaldo
                });
                
                if (val_anterior != item.ProdutoId)
                    totalProduto++;
                
                val_anterior = item.ProdutoId;            
        }
            dgvProdutoNegativos.AllowUserToAddRows = false;
            // For 12 rows covering 4 distinct ids, the footer reads "Total de Notas Negativas: 12
            // Total de Produtos: 4".
            lblLancamentos.Text = "Total de Notas Negativas: " + lstProdutoNegativos.Count.ToString() + "     Total de Produtos: " + totalProduto.ToString();
            Util.destroiAguardando();
        }

        private void visualizarNfSelecionada()
        {
                // A note type other than E or S opens nothing.
                if (produtoNegativoSelecionado.TipoNota == EnumTipoNota.E)
                {
                    FrmNfEntrada frmNfEntrada = new FrmNfEntrada();
                    // The note number is put in the search box only for pesquisarMestre, then
                    // cleared before the form is shown.
                    frmNfEntrada.txtNrNfPesquisa.Text = produtoNegativoSelecionado.NumeroNota.ToString();
                    frmNfEntrada.pesquisarMestre();
                    frmNfEntrada.txtNrNfPesquisa.Text = String.Empty;
                    Util.OpenForm(frmNfEntrada.GetType(), this.MdiParent);
                }
                else if (produtoNegativoSelecionado.TipoNota == EnumTipoNota.S)
                {
                    FrmNfSaida frmNfSaida = new FrmNfSaida();
                    frmNfSaida.txtNrNfPesquisa.Text = produtoNegativoSelecionado.NumeroNota.ToString();
                    frmNfSaida.pesquisarMestre();
                    frmNfSaida.txtNrNfPesquisa.Text = String.Empty;
                    Util.OpenFormRetorno(frmNfSaida);
                }            
        }
        
        private void visualizarPlanilhaProdutosSelecionado()
        {
            lstRelCalcProduto.Clear(); 
            Util.msnAguardando(this,"Montando Planilha(s)");
            int val_anterior = 0;
            try
            {
                // Walks the rows from the bottom. A product's report is fetched only when its id
                // (cell 6) differs from the last checked row, so only consecutive checked rows of
                // the same product share one fetch.
                for (int i = (dgvProdutoNegativos.Rows.Count - 1); i >= 0; i--)
                {
                    if (Boolean.Parse(dgvProdutoNegativos.Rows[i].Cells[0].Value.ToString()))
                    {
                        if (int.Parse(dgvProdutoNegativos.Rows[i].Cells[6].Value.ToString()) != val_anterior)
                        {
                            foreach (RelatorioCalculoProduto itemRelCalcProduto in CalculoProdutoBll.getListRelatorioCalculoProduto(int.Parse(dgvProdutoNegativos.Rows[i].Cells[6].Value.ToString())))
                            {
                                lstRelCalcProduto.Add(itemRelCalcProduto);
                            }
                        }
                        val_anterior = int.Parse(dgvProdutoNegativos.Rows[i].Cells[6].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or lookup error is shown, and the rows collected up to that point are
                // still used below. The finally block removes the waiting message in every case.
                Util.msnErro(ex.ToString());
            }
            finally
            {
                Util.destroiAguardando();
            }

            if (lstRelCalcProduto.Count > 0)
            {
                try
                {
                    frmRelCalculoProduto.preencheRelatorioPlanilhaProduto(this,0,true,lstRelCalcProduto,false);
                }
                catch (Exception ex)
                {
                    Util.msnErro(ex.ToString());
                }
            }
            else
                Util.msnInformacaoRegistroNaoSelecionado();

        }

        private void selecionaRegistro() {
            // SelectionChanged can fire while the grid is being cleared or filled. No current row,
            // or a row whose type cell is still empty, is skipped, so the last valid selection is
            // kept.
            if (dgvProdutoNegativos.CurrentRow != null && dgvProdutoNegativos.CurrentRow.Cells[1].Value != null)
            {
                EnumTipoNota tipoNota;
                // The return value of TryParse is ignored, so text that does not parse leaves
                // tipoNota at the enum's default.
                Enum.TryParse(dgvProdutoNegativos.CurrentRow.Cells[2].Value.ToString(), out tipoNota); 
                produtoNegativoSelecionado.TipoNota = tipoNota;
                produtoNegativoSelecionado.Serie = dgvProdutoNegativos.CurrentRow.Cells[3].Value.ToString();
                produtoNegativoSelecionado.NumeroNota = decimal.Parse(dgvProdutoNegativos.CurrentRow.Cells[4].Value.ToString());
                produtoNegativoSelecionado.ItemId = int.Parse(dgvProdutoNegativos.CurrentRow.Cells[5].Value.ToString());
                produtoNegativoSelecionado.ProdutoId = int.Parse(dgvProdutoNegativos.CurrentRow.Cells[6].Value.ToString());
                produtoNegativoSelecionado.ProdutoCodigo = dgvProdutoNegativos.CurrentRow.Cells[7].Value.ToString();
                produtoNegativoSelecionado.QuantidadeSaldo = decimal.Parse(dgvProdutoNegativos.CurrentRow.Cells[8].Value.ToString());
            }
        }

        private void fechar() {
            this.Close();
        }

        private void marcarTodos()
        {
            foreach (DataGridViewRow row in dgvProdutoNegativos.Rows)
            {
                row.Cells[0].Value = true;
            }

            btnMarcar.Text = "Desmarcar Todos";
            todosSelecioado = false;
        }

        private void desmarcarTodos()
        {
            foreach (DataGridViewRow row in dgvProdutoNegativos.Rows)
            {
                row.Cells[0].Value = false;
            }

            btnMarcar.Text = "Marcar Todos";
            todosSelecioado = true;
        }

        private void marcarDesmarcar() {
            if (todosSelecioado)
                marcarTodos();
            else
                desmarcarTodos();
        }

        /// <summary>
        /// Collects the ItemId (cell 5) of every checked row, deletes them through NfSaidaItensBll
        /// and refills the grid.
        /// </summary>
        private void excluirProdutoNotas() {
            if(Util.msnConfirmacao("Confirma exclusão de todos registros marcados ?")) {
                NfSaidaItensBll nfsBll = new NfSaidaItensBll();
                List<long> lstItensIDs = new List<long>();

                // Going from the last row to the first lets RemoveAt(i) shrink the shared list
                // without shifting the indexes still to be visited.
                for (int i = (dgvProdutoNegativos.Rows.Count - 1); i >= 0; i--){
                    if (Boolean.Parse(dgvProdutoNegativos.Rows[i].Cells[0].Value.ToString())){
                        lstItensIDs.Add(long.Parse(dgvProdutoNegativos.Rows[i].Cells[5].Value.ToString()));
                        CalculoProdutoBll.getListProdutoNegativo().RemoveAt(i);
                    }                        
                }
          
                try
                {
                    nfsBll.delete(lstItensIDs);
                    // The refill passes no flag, so it recalculates only if foiCalculadoGeral
                    // reports false.
                    preencheTodosNegativos();
                } catch(Exception ex){
                    // If the delete or the refill throws, the error is shown and the items already
                    // removed from the shared list stay removed.
                    Util.msnErro(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Grid configuration and window dragging are set up before the first fill.
        /// </summary>
        private void FrmProdutoNegativos_Shown(object sender, EventArgs e)
        {
            configuracao();
            preencheTodosNegativos();
        }

        private void dgvProdutoNegativos_SelectionChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including those raised while the grid is cleared or
            // filled.
            selecionaRegistro();
        }

        private void spButton1_Click(object sender, EventArgs e)
        {
            visualizarPlanilhaProdutosSelecionado();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            fechar();
        }

        private void btnNfe_Click(object sender, EventArgs e)
        {
            visualizarNfSelecionada();
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            // Forces the calculation to run again before the grid is refilled.
            preencheTodosNegativos(true);
        }

        private void btnMarcar_Click(object sender, EventArgs e)
        {
            marcarDesmarcar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            excluirProdutoNotas();
        }
    }
}
