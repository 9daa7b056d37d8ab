/*
 * Runs a product calculation from a dialog, either for one product or for all of them. The period
 * combo and year box are filled from PeriodoSelecionado when it has a year. The single product
 * comes from the code typed in the box, looked up when focus leaves it, or from the FrmProduto
 * picker. Both paths store it in the static produtoSelecionado. The calculate button checks the
 * choice, asks for confirmation and calls CalculoProdutoBll.calculaProduto while a wait message is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalvoVio.entity;
using ZalvoVio.dao.bll;
using ZalvoVio.model;
using ZalvoVio.bll;
using QualeNiaPrimeComponentes.componentes;

namespace ApSelbeMexCat17.view
{
    public class FrmCalculo : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares one selection, and it outlives a closed
        /// form; a product picked earlier is still set when the dialog reopens.
        /// </summary>
        private static Produto produtoSelecionado = new Produto();

        private SaldoFinalBll saldoFinallBll;
        private ProdutoBll produtoBll;

        private IContainer components = null;
        private GroupBox groupBox1;
        private RadioButton rdbIndividual;
        private RadioButton rdbTodos;
        private Panel pnlProdutoIndividual;
        private TextBox txtCdProduto;
        private Label label1;
        private GroupBox groupBox2;
        private SpNumericUpDown nudAno;
        private Label label3;
        private Label label2;
        private SpComboBox cmbMes;
        private SpButton btnCadProduto;
        private Label lblDsProduto;
        private Panel pnlTopo;
        private Label lblTituloForm;
        private Panel panel2;
        private Label lblQtdRegistros;
        private Button btnFechar;
        private Button btnCalcular;

        public FrmCalculo()
        {
            saldoFinallBll = new SaldoFinalBll();
            produtoBll = new ProdutoBll();

            // Controls must exist before the next two calls touch them, and the combo needs its
            // items before preencherTela sets SelectedItem, or that selection finds no match.
            InitializeComponent();
            preencheCmbMes();
            preencherTela();
        }

        #region MÉTODOS
        //PREENCHE CMB MÊS
        private void preencheCmbMes()
        {
            try
            {
                // Items are the boxed enum values, so cmbMes.Text shows the member name, which the
                // confirmation text then uses.
                cmbMes.DataSource = Enum.GetValues(typeof(ZalvoVio.enumerators.EnumMes));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// PREENCHE A TELA COM O PERIODO SELECIONADO, CASO EXISTA.
        /// </summary>
        private void preencherTela()
        {
            // Ano of zero means no period was chosen yet, so the designer default year is kept.
            // The year must lie between 2008 and 2100 or NumericUpDown throws
            // ArgumentOutOfRangeException.
            if (PeriodoSelecionado.Ano > 0)
            {
                cmbMes.SelectedItem = PeriodoSelecionado.Mes;
                nudAno.Value = PeriodoSelecionado.Ano;
            }
        }

        private void calcular()
        {
            // In single-product mode only a looked-up or picked product with a positive id passes,
            // because 0 is the value sent in the all-products branch.
            if (rdbIndividual.Checked && (produtoSelecionado == null || produtoSelecionado.ProdutoId <= 0))
            {
                Util.msnAlerta("Informe um produto!");
                return;
            }
            else
            {
                // With code 123 typed and year 2020, the prompt reads "Confirma o calculo do
                // produto: 123" and a second line "no periodo, <month name>/2020". Month and year
                // only appear in this text; calculaProduto receives just a product id.
                if (Util.msnConfirmacao("Confirma o calculo" +
                                        (rdbIndividual.Checked ? " do produto: " + txtCdProduto.Text : "de todos produtos") +
                                        "\nno periodo, " + cmbMes.Text + "/" + nudAno.Value.ToString()
                                        ))
                {
                    {
                        try
                        {
                            Util.msnAguardando(this, "Calculando " + (rdbIndividual.Checked ? "produto: " + txtCdProduto.Text : "todos produtos"));

                            if (rdbIndividual.Checked)
                            {
                                //CALCULA APENAS O PRODUTO SELECIONADO
                                new CalculoProdutoBll().calculaProduto(produtoSelecionado.ProdutoId);
                            }
                            else
                            {
                                //CALCULA TODOS OS PRODUTOS
                                new CalculoProdutoBll().calculaProduto(0);
                            }
                        }
                        catch (Exception ex)
                        {

                            // A catch with return still runs the finally block, so the wait
                            // message is removed after this error box closes. The success message
                            // below is reached only when no exception occurred.
                            Util.msnErro(ex.ToString());
                            return;
                        }
                        finally
                        {
                            Util.destroiAguardando();
                        }

                        Util.msnInformacao("Calculado com sucesso!");
                    }
                }
            }
        }

        private void fechar()
        {
            this.Close();
        }

        private void visualizarPnlProdutoIndividual()
        {
            if (rdbTodos.Checked)
            {
                txtCdProduto.Text = string.Empty;
                pnlProdutoIndividual.Visible = false;
            }
            else
            {
                pnlProdutoIndividual.Visible = true;
                // Forces the panel to paint at once before focus moves into it; CanFocus is false
                // while the control or its parent is hidden or disabled.
                pnlProdutoIndividual.Refresh();

                if (txtCdProduto.CanFocus)
                {
                    txtCdProduto.Focus();
                }
            }
        }

        private void preencheProduto()
        {
            txtCdProduto.Text = produtoSelecionado.Codigo;
            lblDsProduto.Text = produtoSelecionado.Descricao;
        }

        private void cadastroProduto()
        {
            Util.OpenFormRetorno(new FrmProduto());
            // Reads the picker's static result after it returns; preencheProduto then copies its
            // code and description into the box and label.
            produtoSelecionado = FrmProduto.objSelecionado;
            preencheProduto();
        }

        private void localizaProduto()
        {
            try
            {
                // Cleared first, so a lookup that throws leaves no stale product, and calcular
                // then asks for one again.
                produtoSelecionado = null;
                
                produtoSelecionado = produtoBll.getObjeto(txtCdProduto.Text);
                
                if (produtoSelecionado != null)
                {
                    preencheProduto();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }
        #endregion METÓDOS

        #region EVENTOS
        private void rdbTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Switching options fires CheckedChanged on both radio buttons, so the panel update
            // runs twice. It reads only the current Checked state, so the result is the same
            // either way.
            visualizarPnlProdutoIndividual();
        }

        private void rdbIndividual_CheckedChanged(object sender, EventArgs e)
        {
            visualizarPnlProdutoIndividual();
        }

        private void FrmCalculo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form see Enter before the focused control. Focus moves to
                // the next tab stop, or the previous one with Shift, and wraps at the ends.
                // Suppressing the key keeps Enter from reaching the control.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                e.SuppressKeyPress = true;
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            calcular();
        }

        private void btnCadProduto_Click(object sender, EventArgs e)
        {
            cadastroProduto();
        }

        private void txtCdProduto_Leave(object sender, EventArgs e)
        {
            // Leaving the box triggers the lookup, including when Enter moves focus away.
            localizaProduto();
        }
        #endregion EVENTOS

        #region DESIGNER
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer starts with rdbTodos checked and the product panel hidden, matching the
        /// all-products mode. ControlBox is off, so closing goes through btnFechar.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.rdbIndividual = new RadioButton();
            this.rdbTodos = new RadioButton();
            this.pnlProdutoIndividual = new Panel();
            this.lblDsProduto = new Label();
            this.btnCadProduto = new SpButton();
            this.txtCdProduto = new TextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.nudAno = new SpNumericUpDown();
            this.label3 = new Label();
            this.label2 = new Label();
            this.cmbMes = new SpComboBox();
            this.pnlTopo = new Panel();
            this.lblTituloForm = new Label();
            this.panel2 = new Panel();
            this.lblQtdRegistros = new Label();
            this.btnFechar = new Button();
            this.btnCalcular = new Button();
            this.groupBox1.SuspendLayout();
            this.pnlProdutoIndividual.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.nudAno)).BeginInit();
            this.pnlTopo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbIndividual);
            this.groupBox1.Controls.Add(this.rdbTodos);
            this.groupBox1.Font = new Font("Verdana", 10F);
            this.groupBox1.ForeColor = SystemColors.HotTrack;
            this.groupBox1.Location = new Point(12, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(221, 100);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Opções de Calculo ";
            // 
            // rdbIndividual
            // 
            this.rdbIndividual.AutoSize = true;
            this.rdbIndividual.ForeColor = SystemColors.ControlText;
            this.rdbIndividual.Location = new Point(20, 65);
            this.rdbIndividual.Name = "rdbIndividual";
            this.rdbIndividual.Size = new Size(153, 21);
            this.rdbIndividual.TabIndex = 4;
            this.rdbIndividual.Text = "Produto Individual";
            this.rdbIndividual.UseVisualStyleBackColor = true;
            this.rdbIndividual.CheckedChanged += new EventHandler(this.rdbIndividual_CheckedChanged);
            // 
            // rdbTodos
            // 
            this.rdbTodos.AutoSize = true;
            this.rdbTodos.Checked = true;
            this.rdbTodos.ForeColor = SystemColors.ControlText;
            this.rdbTodos.Location = new Point(20, 39);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new Size(137, 21);
            this.rdbTodos.TabIndex = 3;
            this.rdbTodos.TabStop = true;
            this.rdbTodos.Text = "Todos Produtos";
            this.rdbTodos.UseVisualStyleBackColor = true;
            this.rdbTodos.CheckedChanged += new EventHandler(this.rdbTodos_CheckedChanged);
            // 
            // pnlProdutoIndividual
            // 
            this.pnlProdutoIndividual.Controls.Add(this.lblDsProduto);
            this.pnlProdutoIndividual.Controls.Add(this.btnCadProduto);
            this.pnlProdutoIndividual.Controls.Add(this.txtCdProduto);
            this.pnlProdutoIndividual.Controls.Add(this.label1);
            this.pnlProdutoIndividual.Font = new Font("Verdana", 10F);
            this.pnlProdutoIndividual.Location = new Point(12, 161);
            this.pnlProdutoIndividual.Name = "pnlProdutoIndividual";
            this.pnlProdutoIndividual.Size = new Size(636, 80);
            this.pnlProdutoIndividual.TabIndex = 2;
            this.pnlProdutoIndividual.Visible = false;
            // 
            // lblDsProduto
            // 
            this.lblDsProduto.BorderStyle = BorderStyle.FixedSingle;
            this.lblDsProduto.Location = new Point(171, 39);
            this.lblDsProduto.Name = "lblDsProduto";
            this.lblDsProduto.Size = new Size(452, 24);
            this.lblDsProduto.TabIndex = 30;
            // 
            // btnCadProduto
            // 
            this.btnCadProduto.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCadProduto.Location = new Point(138, 40);
            this.btnCadProduto.Name = "btnCadProduto";
            this.btnCadProduto.Size = new Size(27, 21);
            this.btnCadProduto.TabIndex = 29;
            this.btnCadProduto.Text = "...";
            this.btnCadProduto.UseVisualStyleBackColor = true;
            this.btnCadProduto.Click += new EventHandler(this.btnCadProduto_Click);
            // 
            // txtCdProduto
            // 
            this.txtCdProduto.Location = new Point(11, 39);
            this.txtCdProduto.Name = "txtCdProduto";
            this.txtCdProduto.Size = new Size(121, 24);
            this.txtCdProduto.TabIndex = 2;
            this.txtCdProduto.Leave += new EventHandler(this.txtCdProduto_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(118, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código Produto";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudAno);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbMes);
            this.groupBox2.Font = new Font("Verdana", 10F);
            this.groupBox2.ForeColor = SystemColors.HotTrack;
            this.groupBox2.Location = new Point(239, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(409, 100);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Informe o Periodo para o Calculo. ";
            // 
            // nudAno
            // 
            this.nudAno.Location = new Point(143, 50);
            this.nudAno.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.nudAno.Minimum = new decimal(new int[] { 2008, 0, 0, 0 });
            this.nudAno.Name = "nudAno";
            this.nudAno.Size = new Size(77, 24);
            this.nudAno.TabIndex = 17;
            this.nudAno.Value = new decimal(new int[] { 2008, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(140, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(36, 17);
            this.label3.TabIndex = 16;
            this.label3.Text = "Ano";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Location = new Point(13, 29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 17);
            this.label2.TabIndex = 15;
            this.label2.Text = "Mês";
            // 
            // cmbMes
            // 
            this.cmbMes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMes.FormattingEnabled = true;
            this.cmbMes.Location = new Point(16, 49);
            this.cmbMes.Name = "cmbMes";
            this.cmbMes.Size = new Size(121, 24);
            this.cmbMes.TabIndex = 14;
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = DockStyle.Top;
            this.pnlTopo.Location = new Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new Size(656, 37);
            this.pnlTopo.TabIndex = 79;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = DockStyle.Fill;
            this.lblTituloForm.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = SystemColors.Window;
            this.lblTituloForm.Location = new Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new Size(656, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = "Calculo de Produto";
            this.lblTituloForm.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Gainsboro;
            this.panel2.Controls.Add(this.lblQtdRegistros);
            this.panel2.Controls.Add(this.btnFechar);
            this.panel2.Controls.Add(this.btnCalcular);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 252);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(656, 57);
            this.panel2.TabIndex = 80;
            // 
            // lblQtdRegistros
            // 
            this.lblQtdRegistros.AutoSize = true;
            this.lblQtdRegistros.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblQtdRegistros.ForeColor = Color.DimGray;
            this.lblQtdRegistros.Location = new Point(9, 3);
            this.lblQtdRegistros.Name = "lblQtdRegistros";
            this.lblQtdRegistros.Size = new Size(0, 19);
            this.lblQtdRegistros.TabIndex = 11;
            // 
            // btnFechar
            // 
            this.btnFechar.AutoSize = true;
            this.btnFechar.BackColor = Color.Firebrick;
            this.btnFechar.FlatStyle = FlatStyle.Flat;
            this.btnFechar.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.ForeColor = SystemColors.Window;
            this.btnFechar.Location = new Point(528, 10);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new Size(120, 35);
            this.btnFechar.TabIndex = 1;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new EventHandler(this.btnFechar_Click);
            // 
            // btnCalcular
            // 
            this.btnCalcular.AutoSize = true;
            this.btnCalcular.BackColor = SystemColors.HotTrack;
            this.btnCalcular.FlatStyle = FlatStyle.Flat;
            this.btnCalcular.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCalcular.ForeColor = SystemColors.Window;
            this.btnCalcular.Location = new Point(402, 10);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new Size(120, 35);
            this.btnCalcular.TabIndex = 0;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.UseVisualStyleBackColor = false;
            this.btnCalcular.Click += new EventHandler(this.btnCalcular_Click);
            // 
            // FrmCalculo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(656, 309);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnlProdutoIndividual);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmCalculo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyDown += new KeyEventHandler(this.FrmCalculo_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlProdutoIndividual.ResumeLayout(false);
            this.pnlProdutoIndividual.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.nudAno)).EndInit();
            this.pnlTopo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion DESIGNER
    }
}
