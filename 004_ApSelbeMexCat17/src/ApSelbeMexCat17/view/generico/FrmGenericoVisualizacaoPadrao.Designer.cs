namespace ApSelbeMexCat17.view.generico
{
    partial class FrmGenericoVisualizacaoPadrao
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
            this.pnlMenuGenerico = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlFechar = new System.Windows.Forms.Panel();
            this.pnlExluir = new System.Windows.Forms.Panel();
            this.pnlCancelar = new System.Windows.Forms.Panel();
            this.pnlSalvar = new System.Windows.Forms.Panel();
            this.pnlAlterar = new System.Windows.Forms.Panel();
            this.pnlIncluir = new System.Windows.Forms.Panel();
            this.pnlPesquisa = new System.Windows.Forms.Panel();
            this.gpbPeriodos = new System.Windows.Forms.GroupBox();
            this.rdbMesPeriodo = new System.Windows.Forms.RadioButton();
            this.tdbAnoPeriodo = new System.Windows.Forms.RadioButton();
            this.rdbTodos = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cklbConsulta = new System.Windows.Forms.CheckedListBox();
            this.bcPesquisa = new System.Windows.Forms.TabControl();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblTituloForm = new System.Windows.Forms.Label();
            this.btnFechar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnExcluir = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnCancelar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnSalvar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnAlterar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnIncluir = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnPesquisa = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlMenuGenerico.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPesquisa.SuspendLayout();
            this.gpbPeriodos.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenuGenerico
            // 
            this.pnlMenuGenerico.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMenuGenerico.Controls.Add(this.panel1);
            this.pnlMenuGenerico.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenuGenerico.Location = new System.Drawing.Point(0, 37);
            this.pnlMenuGenerico.Name = "pnlMenuGenerico";
            this.pnlMenuGenerico.Size = new System.Drawing.Size(904, 84);
            this.pnlMenuGenerico.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnFechar);
            this.panel1.Controls.Add(this.pnlFechar);
            this.panel1.Controls.Add(this.btnExcluir);
            this.panel1.Controls.Add(this.pnlExluir);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Controls.Add(this.pnlCancelar);
            this.panel1.Controls.Add(this.btnSalvar);
            this.panel1.Controls.Add(this.pnlSalvar);
            this.panel1.Controls.Add(this.btnAlterar);
            this.panel1.Controls.Add(this.pnlAlterar);
            this.panel1.Controls.Add(this.btnIncluir);
            this.panel1.Controls.Add(this.pnlIncluir);
            this.panel1.Location = new System.Drawing.Point(1, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 56);
            this.panel1.TabIndex = 11;
            // 
            // btnFechar
            // 
            this.btnFechar.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFechar.Image = global::ApSelbeMexCat17.Properties.Resources.Fechar;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFechar.Location = new System.Drawing.Point(319, 0);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(59, 56);
            this.btnFechar.TabIndex = 22;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pnlFechar
            // 
            this.pnlFechar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFechar.Location = new System.Drawing.Point(315, 0);
            this.pnlFechar.Name = "pnlFechar";
            this.pnlFechar.Size = new System.Drawing.Size(4, 56);
            this.pnlFechar.TabIndex = 21;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExcluir.Image = global::ApSelbeMexCat17.Properties.Resources.Excluir;
            this.btnExcluir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExcluir.Location = new System.Drawing.Point(256, 0);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(59, 56);
            this.btnExcluir.TabIndex = 20;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // pnlExluir
            // 
            this.pnlExluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExluir.Location = new System.Drawing.Point(252, 0);
            this.pnlExluir.Name = "pnlExluir";
            this.pnlExluir.Size = new System.Drawing.Size(4, 56);
            this.pnlExluir.TabIndex = 19;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancelar.Image = global::ApSelbeMexCat17.Properties.Resources.Cancelar;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancelar.Location = new System.Drawing.Point(193, 0);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(59, 56);
            this.btnCancelar.TabIndex = 17;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pnlCancelar
            // 
            this.pnlCancelar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCancelar.Location = new System.Drawing.Point(189, 0);
            this.pnlCancelar.Name = "pnlCancelar";
            this.pnlCancelar.Size = new System.Drawing.Size(4, 56);
            this.pnlCancelar.TabIndex = 16;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSalvar.Image = global::ApSelbeMexCat17.Properties.Resources.Salvar;
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalvar.Location = new System.Drawing.Point(130, 0);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(59, 56);
            this.btnSalvar.TabIndex = 15;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // pnlSalvar
            // 
            this.pnlSalvar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSalvar.Location = new System.Drawing.Point(126, 0);
            this.pnlSalvar.Name = "pnlSalvar";
            this.pnlSalvar.Size = new System.Drawing.Size(4, 56);
            this.pnlSalvar.TabIndex = 14;
            // 
            // btnAlterar
            // 
            this.btnAlterar.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAlterar.Image = global::ApSelbeMexCat17.Properties.Resources.Alterar;
            this.btnAlterar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAlterar.Location = new System.Drawing.Point(67, 0);
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Size = new System.Drawing.Size(59, 56);
            this.btnAlterar.TabIndex = 13;
            this.btnAlterar.Text = "Alterar";
            this.btnAlterar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // pnlAlterar
            // 
            this.pnlAlterar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAlterar.Location = new System.Drawing.Point(63, 0);
            this.pnlAlterar.Name = "pnlAlterar";
            this.pnlAlterar.Size = new System.Drawing.Size(4, 56);
            this.pnlAlterar.TabIndex = 12;
            // 
            // btnIncluir
            // 
            this.btnIncluir.BackColor = System.Drawing.SystemColors.Control;
            this.btnIncluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnIncluir.Image = global::ApSelbeMexCat17.Properties.Resources.Incluir;
            this.btnIncluir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIncluir.Location = new System.Drawing.Point(4, 0);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(59, 56);
            this.btnIncluir.TabIndex = 11;
            this.btnIncluir.Text = "Incluir";
            this.btnIncluir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIncluir.UseVisualStyleBackColor = false;
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // pnlIncluir
            // 
            this.pnlIncluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlIncluir.Location = new System.Drawing.Point(0, 0);
            this.pnlIncluir.Name = "pnlIncluir";
            this.pnlIncluir.Size = new System.Drawing.Size(4, 56);
            this.pnlIncluir.TabIndex = 10;
            // 
            // pnlPesquisa
            // 
            this.pnlPesquisa.AutoSize = true;
            this.pnlPesquisa.BackColor = System.Drawing.Color.Transparent;
            this.pnlPesquisa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPesquisa.Controls.Add(this.gpbPeriodos);
            this.pnlPesquisa.Controls.Add(this.btnPesquisa);
            this.pnlPesquisa.Controls.Add(this.groupBox1);
            this.pnlPesquisa.Controls.Add(this.bcPesquisa);
            this.pnlPesquisa.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPesquisa.Location = new System.Drawing.Point(0, 121);
            this.pnlPesquisa.Name = "pnlPesquisa";
            this.pnlPesquisa.Size = new System.Drawing.Size(904, 113);
            this.pnlPesquisa.TabIndex = 11;
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Controls.Add(this.rdbMesPeriodo);
            this.gpbPeriodos.Controls.Add(this.tdbAnoPeriodo);
            this.gpbPeriodos.Controls.Add(this.rdbTodos);
            this.gpbPeriodos.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gpbPeriodos.Location = new System.Drawing.Point(4, 9);
            this.gpbPeriodos.Name = "gpbPeriodos";
            this.gpbPeriodos.Size = new System.Drawing.Size(93, 99);
            this.gpbPeriodos.TabIndex = 11;
            this.gpbPeriodos.TabStop = false;
            this.gpbPeriodos.Text = " Períodos ";
            // 
            // rdbMesPeriodo
            // 
            this.rdbMesPeriodo.AutoSize = true;
            this.rdbMesPeriodo.Checked = true;
            this.rdbMesPeriodo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbMesPeriodo.Location = new System.Drawing.Point(6, 66);
            this.rdbMesPeriodo.Name = "rdbMesPeriodo";
            this.rdbMesPeriodo.Size = new System.Drawing.Size(86, 17);
            this.rdbMesPeriodo.TabIndex = 2;
            this.rdbMesPeriodo.TabStop = true;
            this.rdbMesPeriodo.Text = "Mês Período";
            this.rdbMesPeriodo.UseVisualStyleBackColor = true;
            // 
            // tdbAnoPeriodo
            // 
            this.tdbAnoPeriodo.AutoSize = true;
            this.tdbAnoPeriodo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tdbAnoPeriodo.Location = new System.Drawing.Point(6, 43);
            this.tdbAnoPeriodo.Name = "tdbAnoPeriodo";
            this.tdbAnoPeriodo.Size = new System.Drawing.Size(85, 17);
            this.tdbAnoPeriodo.TabIndex = 1;
            this.tdbAnoPeriodo.Text = "Ano Período";
            this.tdbAnoPeriodo.UseVisualStyleBackColor = true;
            // 
            // rdbTodos
            // 
            this.rdbTodos.AutoSize = true;
            this.rdbTodos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbTodos.Location = new System.Drawing.Point(6, 20);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new System.Drawing.Size(55, 17);
            this.rdbTodos.TabIndex = 0;
            this.rdbTodos.Text = "Todos";
            this.rdbTodos.UseVisualStyleBackColor = true;
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Enabled = false;
            this.btnPesquisa.Image = global::ApSelbeMexCat17.Properties.Resources.Pesquisar;
            this.btnPesquisa.Location = new System.Drawing.Point(846, 50);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(45, 41);
            this.btnPesquisa.TabIndex = 9;
            this.btnPesquisa.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cklbConsulta);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox1.Location = new System.Drawing.Point(103, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(177, 99);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Filtro(s) ";
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.BackColor = System.Drawing.Color.White;
            this.cklbConsulta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cklbConsulta.FormattingEnabled = true;
            this.cklbConsulta.Location = new System.Drawing.Point(3, 19);
            this.cklbConsulta.Name = "cklbConsulta";
            this.cklbConsulta.Size = new System.Drawing.Size(170, 75);
            this.cklbConsulta.TabIndex = 1;
            this.cklbConsulta.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cklbConsulta_ItemCheck);
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.bcPesquisa.Location = new System.Drawing.Point(286, 13);
            this.bcPesquisa.Name = "bcPesquisa";
            this.bcPesquisa.SelectedIndex = 0;
            this.bcPesquisa.Size = new System.Drawing.Size(554, 95);
            this.bcPesquisa.TabIndex = 1;
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(904, 37);
            this.pnlTopo.TabIndex = 82;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTituloForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTituloForm.Location = new System.Drawing.Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new System.Drawing.Size(904, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTituloForm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblTituloForm_MouseDoubleClick);
            // 
            // FrmGenericoVisualizacaoPadrao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(904, 661);
            this.ControlBox = false;
            this.Controls.Add(this.pnlPesquisa);
            this.Controls.Add(this.pnlMenuGenerico);
            this.Controls.Add(this.pnlTopo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmGenericoVisualizacaoPadrao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlMenuGenerico.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlPesquisa.ResumeLayout(false);
            this.gpbPeriodos.ResumeLayout(false);
            this.gpbPeriodos.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel pnlMenuGenerico;
        private System.Windows.Forms.Panel panel1;
        public QualeNiaPrimeComponentes.componentes.SpButton btnFechar;
        public System.Windows.Forms.Panel pnlFechar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnExcluir;
        public System.Windows.Forms.Panel pnlExluir;
        public QualeNiaPrimeComponentes.componentes.SpButton btnCancelar;
        public System.Windows.Forms.Panel pnlCancelar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnSalvar;
        public System.Windows.Forms.Panel pnlSalvar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnAlterar;
        public System.Windows.Forms.Panel pnlAlterar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnIncluir;
        public System.Windows.Forms.Panel pnlIncluir;
        public System.Windows.Forms.Panel pnlPesquisa;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckedListBox cklbConsulta;
        public System.Windows.Forms.TabControl bcPesquisa;
        public QualeNiaPrimeComponentes.componentes.SpButton btnPesquisa;
        public System.Windows.Forms.GroupBox gpbPeriodos;
        public System.Windows.Forms.RadioButton rdbMesPeriodo;
        public System.Windows.Forms.RadioButton tdbAnoPeriodo;
        public System.Windows.Forms.RadioButton rdbTodos;
        private System.Windows.Forms.Panel pnlTopo;
        public System.Windows.Forms.Label lblTituloForm;
    }
}
