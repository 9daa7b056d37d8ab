namespace ApSelbeMexCat17.view
{
    partial class FrmImportacao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblArq = new System.Windows.Forms.Label();
            this.lblRegistrosVerificados = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblNfIncorretas = new System.Windows.Forms.Label();
            this.lblNfCorretas = new System.Windows.Forms.Label();
            this.lblRegistrosIncorretos = new System.Windows.Forms.Label();
            this.lblRegistrosCorretos = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExcel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnImportar = new System.Windows.Forms.Button();
            this.btnVerificarArquivo = new System.Windows.Forms.Button();
            this.btnSelecionarArq = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTipoImportacao = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblTituloForm = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabCorretos = new System.Windows.Forms.TabPage();
            this.dgvCorretos = new System.Windows.Forms.DataGridView();
            this.tabIncorretos = new System.Windows.Forms.TabPage();
            this.dgvIncorretos = new System.Windows.Forms.DataGridView();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabCorretos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorretos)).BeginInit();
            this.tabIncorretos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncorretos)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // lblArq
            // 
            this.lblArq.AutoSize = true;
            this.lblArq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArq.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblArq.Location = new System.Drawing.Point(247, 6);
            this.lblArq.Name = "lblArq";
            this.lblArq.Size = new System.Drawing.Size(0, 13);
            this.lblArq.TabIndex = 2;
            // 
            // lblRegistrosVerificados
            // 
            this.lblRegistrosVerificados.AutoSize = true;
            this.lblRegistrosVerificados.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRegistrosVerificados.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRegistrosVerificados.Location = new System.Drawing.Point(8, 37);
            this.lblRegistrosVerificados.Name = "lblRegistrosVerificados";
            this.lblRegistrosVerificados.Size = new System.Drawing.Size(0, 14);
            this.lblRegistrosVerificados.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblNfIncorretas);
            this.groupBox2.Controls.Add(this.lblNfCorretas);
            this.groupBox2.Controls.Add(this.lblRegistrosIncorretos);
            this.groupBox2.Controls.Add(this.lblRegistrosCorretos);
            this.groupBox2.Controls.Add(this.lblRegistrosVerificados);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 10F);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox2.Location = new System.Drawing.Point(245, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(442, 155);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Resultado Do Arquivo Verificado ";
            // 
            // lblNfIncorretas
            // 
            this.lblNfIncorretas.AutoSize = true;
            this.lblNfIncorretas.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblNfIncorretas.ForeColor = System.Drawing.Color.Red;
            this.lblNfIncorretas.Location = new System.Drawing.Point(223, 82);
            this.lblNfIncorretas.Name = "lblNfIncorretas";
            this.lblNfIncorretas.Size = new System.Drawing.Size(0, 14);
            this.lblNfIncorretas.TabIndex = 10;
            // 
            // lblNfCorretas
            // 
            this.lblNfCorretas.AutoSize = true;
            this.lblNfCorretas.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblNfCorretas.ForeColor = System.Drawing.Color.Green;
            this.lblNfCorretas.Location = new System.Drawing.Point(223, 60);
            this.lblNfCorretas.Name = "lblNfCorretas";
            this.lblNfCorretas.Size = new System.Drawing.Size(0, 14);
            this.lblNfCorretas.TabIndex = 9;
            // 
            // lblRegistrosIncorretos
            // 
            this.lblRegistrosIncorretos.AutoSize = true;
            this.lblRegistrosIncorretos.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRegistrosIncorretos.ForeColor = System.Drawing.Color.Red;
            this.lblRegistrosIncorretos.Location = new System.Drawing.Point(8, 83);
            this.lblRegistrosIncorretos.Name = "lblRegistrosIncorretos";
            this.lblRegistrosIncorretos.Size = new System.Drawing.Size(0, 14);
            this.lblRegistrosIncorretos.TabIndex = 8;
            // 
            // lblRegistrosCorretos
            // 
            this.lblRegistrosCorretos.AutoSize = true;
            this.lblRegistrosCorretos.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRegistrosCorretos.ForeColor = System.Drawing.Color.Green;
            this.lblRegistrosCorretos.Location = new System.Drawing.Point(8, 60);
            this.lblRegistrosCorretos.Name = "lblRegistrosCorretos";
            this.lblRegistrosCorretos.Size = new System.Drawing.Size(0, 14);
            this.lblRegistrosCorretos.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.btnExcel);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnImportar);
            this.panel1.Controls.Add(this.btnVerificarArquivo);
            this.panel1.Controls.Add(this.btnSelecionarArq);
            this.panel1.Controls.Add(this.btnFechar);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbTipoImportacao);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.lblArq);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(959, 188);
            this.panel1.TabIndex = 2;
            // 
            // btnExcel
            // 
            this.btnExcel.AutoSize = true;
            this.btnExcel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnExcel.Enabled = false;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel.ForeColor = System.Drawing.SystemColors.Window;
            this.btnExcel.Location = new System.Drawing.Point(693, 72);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(254, 35);
            this.btnExcel.TabIndex = 33;
            this.btnExcel.Text = "Exportar Excel";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.Window;
            this.button1.Location = new System.Drawing.Point(693, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(254, 35);
            this.button1.TabIndex = 32;
            this.button1.Text = "Gerar Arquivo Texto Com Erros";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.btnGerarArqRegErros_Click);
            // 
            // btnImportar
            // 
            this.btnImportar.AutoSize = true;
            this.btnImportar.BackColor = System.Drawing.Color.Indigo;
            this.btnImportar.Enabled = false;
            this.btnImportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportar.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnImportar.Location = new System.Drawing.Point(12, 141);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(227, 35);
            this.btnImportar.TabIndex = 31;
            this.btnImportar.Text = "Importar";
            this.btnImportar.UseVisualStyleBackColor = false;
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // btnVerificarArquivo
            // 
            this.btnVerificarArquivo.AutoSize = true;
            this.btnVerificarArquivo.BackColor = System.Drawing.Color.ForestGreen;
            this.btnVerificarArquivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerificarArquivo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerificarArquivo.ForeColor = System.Drawing.SystemColors.Window;
            this.btnVerificarArquivo.Location = new System.Drawing.Point(12, 100);
            this.btnVerificarArquivo.Name = "btnVerificarArquivo";
            this.btnVerificarArquivo.Size = new System.Drawing.Size(227, 35);
            this.btnVerificarArquivo.TabIndex = 30;
            this.btnVerificarArquivo.Text = "Verificar Arquivo";
            this.btnVerificarArquivo.UseVisualStyleBackColor = false;
            this.btnVerificarArquivo.Click += new System.EventHandler(this.btnVerificarArquivo_Click);
            // 
            // btnSelecionarArq
            // 
            this.btnSelecionarArq.AutoSize = true;
            this.btnSelecionarArq.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnSelecionarArq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelecionarArq.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelecionarArq.ForeColor = System.Drawing.SystemColors.Window;
            this.btnSelecionarArq.Location = new System.Drawing.Point(12, 59);
            this.btnSelecionarArq.Name = "btnSelecionarArq";
            this.btnSelecionarArq.Size = new System.Drawing.Size(227, 35);
            this.btnSelecionarArq.TabIndex = 29;
            this.btnSelecionarArq.Text = "Selecionar Arquivo";
            this.btnSelecionarArq.UseVisualStyleBackColor = false;
            this.btnSelecionarArq.Click += new System.EventHandler(this.btnSelecionarArq_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.AutoSize = true;
            this.btnFechar.BackColor = System.Drawing.Color.Firebrick;
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnFechar.Location = new System.Drawing.Point(693, 141);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(254, 35);
            this.btnFechar.TabIndex = 28;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 10F);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 17);
            this.label1.TabIndex = 24;
            this.label1.Text = "Selecione a importação";
            // 
            // cmbTipoImportacao
            // 
            this.cmbTipoImportacao.BackColor = System.Drawing.Color.White;
            this.cmbTipoImportacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoImportacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbTipoImportacao.FormattingEnabled = true;
            this.cmbTipoImportacao.Location = new System.Drawing.Point(12, 29);
            this.cmbTipoImportacao.Name = "cmbTipoImportacao";
            this.cmbTipoImportacao.Size = new System.Drawing.Size(227, 24);
            this.cmbTipoImportacao.TabIndex = 0;
            this.cmbTipoImportacao.SelectedIndexChanged += new System.EventHandler(this.cmbTipoImportacao_SelectedIndexChanged);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(959, 37);
            this.pnlTopo.TabIndex = 81;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTituloForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTituloForm.Location = new System.Drawing.Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new System.Drawing.Size(959, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = " Importação de Arquivos";
            this.lblTituloForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTituloForm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblTituloForm_MouseDoubleClick);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabCorretos);
            this.tabControl.Controls.Add(this.tabIncorretos);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 225);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(959, 322);
            this.tabControl.TabIndex = 82;
            // 
            // tabCorretos
            // 
            this.tabCorretos.Controls.Add(this.dgvCorretos);
            this.tabCorretos.Location = new System.Drawing.Point(4, 22);
            this.tabCorretos.Name = "tabCorretos";
            this.tabCorretos.Padding = new System.Windows.Forms.Padding(3);
            this.tabCorretos.Size = new System.Drawing.Size(951, 296);
            this.tabCorretos.TabIndex = 0;
            this.tabCorretos.Text = "Corretos";
            this.tabCorretos.UseVisualStyleBackColor = true;
            // 
            // dgvCorretos
            // 
            this.dgvCorretos.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvCorretos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCorretos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCorretos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvCorretos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCorretos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvCorretos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCorretos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCorretos.ColumnHeadersHeight = 25;
            this.dgvCorretos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCorretos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCorretos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCorretos.EnableHeadersVisualStyles = false;
            this.dgvCorretos.Location = new System.Drawing.Point(3, 3);
            this.dgvCorretos.Name = "dgvCorretos";
            this.dgvCorretos.ReadOnly = true;
            this.dgvCorretos.RowHeadersVisible = false;
            this.dgvCorretos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCorretos.Size = new System.Drawing.Size(945, 290);
            this.dgvCorretos.TabIndex = 8;
            // 
            // tabIncorretos
            // 
            this.tabIncorretos.Controls.Add(this.dgvIncorretos);
            this.tabIncorretos.Location = new System.Drawing.Point(4, 22);
            this.tabIncorretos.Name = "tabIncorretos";
            this.tabIncorretos.Padding = new System.Windows.Forms.Padding(3);
            this.tabIncorretos.Size = new System.Drawing.Size(951, 296);
            this.tabIncorretos.TabIndex = 1;
            this.tabIncorretos.Text = "Incorretos";
            this.tabIncorretos.UseVisualStyleBackColor = true;
            // 
            // dgvIncorretos
            // 
            this.dgvIncorretos.AllowUserToAddRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvIncorretos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvIncorretos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvIncorretos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvIncorretos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvIncorretos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIncorretos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvIncorretos.ColumnHeadersHeight = 25;
            this.dgvIncorretos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIncorretos.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvIncorretos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIncorretos.EnableHeadersVisualStyles = false;
            this.dgvIncorretos.Location = new System.Drawing.Point(3, 3);
            this.dgvIncorretos.Name = "dgvIncorretos";
            this.dgvIncorretos.ReadOnly = true;
            this.dgvIncorretos.RowHeadersVisible = false;
            this.dgvIncorretos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIncorretos.Size = new System.Drawing.Size(945, 290);
            this.dgvIncorretos.TabIndex = 9;
            // 
            // FrmImportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(959, 547);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTopo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmImportacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FrmImportacao_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTopo.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabCorretos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorretos)).EndInit();
            this.tabIncorretos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncorretos)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label lblArq;
        private System.Windows.Forms.Label lblRegistrosVerificados;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbTipoImportacao;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRegistrosIncorretos;
        private System.Windows.Forms.Label lblRegistrosCorretos;
        private System.Windows.Forms.Label lblNfCorretas;
        private System.Windows.Forms.Label lblNfIncorretas;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnSelecionarArq;
        private System.Windows.Forms.Button btnVerificarArquivo;
        private System.Windows.Forms.Button btnImportar;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblTituloForm;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabCorretos;
        private System.Windows.Forms.DataGridView dgvCorretos;
        private System.Windows.Forms.TabPage tabIncorretos;
        private System.Windows.Forms.DataGridView dgvIncorretos;
    }
}
