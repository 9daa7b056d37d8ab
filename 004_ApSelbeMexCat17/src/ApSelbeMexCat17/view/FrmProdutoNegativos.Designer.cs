namespace ApSelbeMexCat17.view
{
    partial class FrmProdutoNegativos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.lblLancamentos = new System.Windows.Forms.Label();
            this.btnMarcar = new System.Windows.Forms.Button();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblTituloForm = new System.Windows.Forms.Label();
            this.pnlButons = new System.Windows.Forms.Panel();
            this.btnExcluir = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnCalcular = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.spButton1 = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnNfe = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnFechar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.dgvProdutoNegativos = new System.Windows.Forms.DataGridView();
            this.selecionar_todos = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dsTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_itens = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdSaldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlButons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutoNegativos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlRodape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRodape.Controls.Add(this.btnMarcar);
            this.pnlRodape.Controls.Add(this.lblLancamentos);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.Location = new System.Drawing.Point(0, 488);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new System.Drawing.Size(470, 29);
            this.pnlRodape.TabIndex = 1;
            // 
            // lblLancamentos
            // 
            this.lblLancamentos.AutoSize = true;
            this.lblLancamentos.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLancamentos.ForeColor = System.Drawing.Color.DimGray;
            this.lblLancamentos.Location = new System.Drawing.Point(100, 4);
            this.lblLancamentos.Name = "lblLancamentos";
            this.lblLancamentos.Size = new System.Drawing.Size(0, 19);
            this.lblLancamentos.TabIndex = 0;
            // 
            // btnMarcar
            // 
            this.btnMarcar.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnMarcar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMarcar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnMarcar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnMarcar.Location = new System.Drawing.Point(4, 2);
            this.btnMarcar.Name = "btnMarcar";
            this.btnMarcar.Size = new System.Drawing.Size(89, 23);
            this.btnMarcar.TabIndex = 1;
            this.btnMarcar.Text = "Marcar Todos";
            this.btnMarcar.UseVisualStyleBackColor = false;
            this.btnMarcar.Click += new System.EventHandler(this.btnMarcar_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(470, 37);
            this.pnlTopo.TabIndex = 82;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTituloForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTituloForm.Location = new System.Drawing.Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new System.Drawing.Size(470, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = " Relação das Notas e Produtos Negativos";
            this.lblTituloForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButons
            // 
            this.pnlButons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButons.Controls.Add(this.btnExcluir);
            this.pnlButons.Controls.Add(this.btnCalcular);
            this.pnlButons.Controls.Add(this.spButton1);
            this.pnlButons.Controls.Add(this.btnNfe);
            this.pnlButons.Controls.Add(this.btnFechar);
            this.pnlButons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButons.Location = new System.Drawing.Point(0, 37);
            this.pnlButons.Name = "pnlButons";
            this.pnlButons.Size = new System.Drawing.Size(470, 64);
            this.pnlButons.TabIndex = 83;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = global::ApSelbeMexCat17.Properties.Resources.Excluir;
            this.btnExcluir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExcluir.Location = new System.Drawing.Point(181, 3);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(59, 56);
            this.btnExcluir.TabIndex = 3;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnCalcular
            // 
            this.btnCalcular.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalcular.Image = global::ApSelbeMexCat17.Properties.Resources.calculo;
            this.btnCalcular.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCalcular.Location = new System.Drawing.Point(122, 3);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new System.Drawing.Size(59, 56);
            this.btnCalcular.TabIndex = 2;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCalcular.UseVisualStyleBackColor = true;
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            // 
            // spButton1
            // 
            this.spButton1.Image = global::ApSelbeMexCat17.Properties.Resources.impressora;
            this.spButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.spButton1.Location = new System.Drawing.Point(63, 3);
            this.spButton1.Name = "spButton1";
            this.spButton1.Size = new System.Drawing.Size(59, 56);
            this.spButton1.TabIndex = 1;
            this.spButton1.Text = "Planilha";
            this.spButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.spButton1.UseVisualStyleBackColor = true;
            this.spButton1.Click += new System.EventHandler(this.spButton1_Click);
            // 
            // btnNfe
            // 
            this.btnNfe.Image = global::ApSelbeMexCat17.Properties.Resources.nfe;
            this.btnNfe.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNfe.Location = new System.Drawing.Point(4, 3);
            this.btnNfe.Name = "btnNfe";
            this.btnNfe.Size = new System.Drawing.Size(59, 56);
            this.btnNfe.TabIndex = 0;
            this.btnNfe.Text = "NF";
            this.btnNfe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNfe.UseVisualStyleBackColor = true;
            this.btnNfe.Click += new System.EventHandler(this.btnNfe_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Image = global::ApSelbeMexCat17.Properties.Resources.Fechar;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFechar.Location = new System.Drawing.Point(406, 1);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(59, 56);
            this.btnFechar.TabIndex = 4;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // dgvProdutoNegativos
            // 
            this.dgvProdutoNegativos.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvProdutoNegativos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProdutoNegativos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProdutoNegativos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvProdutoNegativos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProdutoNegativos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvProdutoNegativos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProdutoNegativos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProdutoNegativos.ColumnHeadersHeight = 25;
            this.dgvProdutoNegativos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProdutoNegativos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selecionar_todos,
            this.dsTipo,
            this.Tipo,
            this.serie,
            this.nrNota,
            this.id_itens,
            this.idProd,
            this.cdProduto,
            this.qtdSaldo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProdutoNegativos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProdutoNegativos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProdutoNegativos.EnableHeadersVisualStyles = false;
            this.dgvProdutoNegativos.Location = new System.Drawing.Point(0, 101);
            this.dgvProdutoNegativos.MultiSelect = false;
            this.dgvProdutoNegativos.Name = "dgvProdutoNegativos";
            this.dgvProdutoNegativos.RowHeadersVisible = false;
            this.dgvProdutoNegativos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutoNegativos.Size = new System.Drawing.Size(470, 387);
            this.dgvProdutoNegativos.TabIndex = 84;
            this.dgvProdutoNegativos.SelectionChanged += new System.EventHandler(this.dgvProdutoNegativos_SelectionChanged);
            // 
            // selecionar_todos
            // 
            this.selecionar_todos.FillWeight = 75F;
            this.selecionar_todos.HeaderText = "SELECIONAR";
            this.selecionar_todos.Name = "selecionar_todos";
            this.selecionar_todos.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.selecionar_todos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dsTipo
            // 
            this.dsTipo.FillWeight = 70F;
            this.dsTipo.HeaderText = "TIPO";
            this.dsTipo.Name = "dsTipo";
            this.dsTipo.ReadOnly = true;
            // 
            // Tipo
            // 
            this.Tipo.FillWeight = 90F;
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            this.Tipo.Visible = false;
            // 
            // serie
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.serie.DefaultCellStyle = dataGridViewCellStyle4;
            this.serie.FillWeight = 45F;
            this.serie.HeaderText = "SÉRIE";
            this.serie.Name = "serie";
            this.serie.ReadOnly = true;
            // 
            // nrNota
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nrNota.DefaultCellStyle = dataGridViewCellStyle5;
            this.nrNota.FillWeight = 80F;
            this.nrNota.HeaderText = "Nº NOTA";
            this.nrNota.Name = "nrNota";
            this.nrNota.ReadOnly = true;
            // 
            // id_itens
            // 
            this.id_itens.HeaderText = "id_itens";
            this.id_itens.Name = "id_itens";
            this.id_itens.ReadOnly = true;
            this.id_itens.Visible = false;
            // 
            // idProd
            // 
            this.idProd.HeaderText = "id_Produto";
            this.idProd.Name = "idProd";
            this.idProd.ReadOnly = true;
            this.idProd.Visible = false;
            // 
            // cdProduto
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cdProduto.DefaultCellStyle = dataGridViewCellStyle6;
            this.cdProduto.FillWeight = 105F;
            this.cdProduto.HeaderText = "CÓD. PRODUTO";
            this.cdProduto.Name = "cdProduto";
            this.cdProduto.ReadOnly = true;
            // 
            // qtdSaldo
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qtdSaldo.DefaultCellStyle = dataGridViewCellStyle7;
            this.qtdSaldo.FillWeight = 93F;
            this.qtdSaldo.HeaderText = "QTDE SALDO";
            this.qtdSaldo.Name = "qtdSaldo";
            this.qtdSaldo.ReadOnly = true;
            // 
            // FrmProdutoNegativos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(470, 517);
            this.ControlBox = false;
            this.Controls.Add(this.dgvProdutoNegativos);
            this.Controls.Add(this.pnlButons);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.pnlRodape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "FrmProdutoNegativos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FrmProdutoNegativos_Shown);
            this.pnlRodape.ResumeLayout(false);
            this.pnlRodape.PerformLayout();
            this.pnlTopo.ResumeLayout(false);
            this.pnlButons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutoNegativos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlRodape;
        private System.Windows.Forms.Label lblLancamentos;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblTituloForm;
        private System.Windows.Forms.Panel pnlButons;
        public QualeNiaPrimeComponentes.componentes.SpButton btnNfe;
        public QualeNiaPrimeComponentes.componentes.SpButton btnFechar;
        public QualeNiaPrimeComponentes.componentes.SpButton spButton1;
        private System.Windows.Forms.DataGridView dgvProdutoNegativos;
        public QualeNiaPrimeComponentes.componentes.SpButton btnCalcular;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selecionar_todos;
        private System.Windows.Forms.DataGridViewTextBoxColumn dsTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_itens;
        private System.Windows.Forms.DataGridViewTextBoxColumn idProd;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtdSaldo;
        private System.Windows.Forms.Button btnMarcar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnExcluir;
    }
}
