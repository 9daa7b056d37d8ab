namespace ApSelbeMexCat17.view
{
    partial class FrmReducaoZ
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
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.col_id_reducaoZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_id_equipamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_nr_ord_ini = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_nr_ord_fim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_vl_t_dia_ini = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_vl_t_dia_fim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_nr_cont_red_z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabEmissao = new System.Windows.Forms.TabPage();
            this.nudAno = new QualeNiaPrimeComponentes.componentes.SpNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMes = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbEqECF = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.cdtEmissao = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNrOrdemInicio = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNrOrdemFim = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNrContRedZ = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label6 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtVlTotalDiaInicio = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.txtVlTotalDiaFim = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.label7 = new System.Windows.Forms.Label();
            this.tabNrContRedZ = new System.Windows.Forms.TabPage();
            this.txtNrContRedZPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label9 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.tabTodos.SuspendLayout();
            this.tabEmissao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAno)).BeginInit();
            this.tabNrContRedZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new System.Drawing.Size(607, 324);
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Controls.Add(this.txtId);
            this.pnlCadastro.Size = new System.Drawing.Size(601, 318);
            this.pnlCadastro.Controls.SetChildIndex(this.gpbSeparador, 0);
            this.pnlCadastro.Controls.SetChildIndex(this.txtId, 0);
            // 
            // gpbSeparador
            // 
            this.gpbSeparador.Controls.Add(this.label7);
            this.gpbSeparador.Controls.Add(this.txtVlTotalDiaFim);
            this.gpbSeparador.Controls.Add(this.label19);
            this.gpbSeparador.Controls.Add(this.txtVlTotalDiaInicio);
            this.gpbSeparador.Controls.Add(this.txtNrContRedZ);
            this.gpbSeparador.Controls.Add(this.label6);
            this.gpbSeparador.Controls.Add(this.txtNrOrdemFim);
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.txtNrOrdemInicio);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Controls.Add(this.cdtEmissao);
            this.gpbSeparador.Controls.Add(this.label1);
            this.gpbSeparador.Controls.Add(this.label8);
            this.gpbSeparador.Controls.Add(this.cmbEqECF);
            this.gpbSeparador.Size = new System.Drawing.Size(451, 183);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Controls.Add(this.dgvPesquisa);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlPesquisa, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlRodaPe, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.dgvPesquisa, 0);
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Location = new System.Drawing.Point(585, 89);
            this.gpbPeriodos.Size = new System.Drawing.Size(10, 10);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Ref. Emissão",
            "Nº Contator Red. Z"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabEmissao);
            this.bcPesquisa.Controls.Add(this.tabNrContRedZ);
            this.bcPesquisa.Location = new System.Drawing.Point(185, 7);
            this.bcPesquisa.Size = new System.Drawing.Size(359, 94);
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_id_reducaoZ,
            this.col_id_equipamento,
            this.col_emissao,
            this.col_nr_ord_ini,
            this.col_nr_ord_fim,
            this.col_vl_t_dia_ini,
            this.col_vl_t_dia_fim,
            this.col_nr_cont_red_z});
            this.dgvPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPesquisa.Location = new System.Drawing.Point(3, 109);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new System.Drawing.Size(601, 188);
            this.dgvPesquisa.TabIndex = 7;
            this.dgvPesquisa.SelectionChanged += new System.EventHandler(this.dgvPesquisa_SelectionChanged);
            this.dgvPesquisa.DoubleClick += new System.EventHandler(this.dgvPesquisa_DoubleClick);
            // 
            // col_id_reducaoZ
            // 
            this.col_id_reducaoZ.FillWeight = 90F;
            this.col_id_reducaoZ.HeaderText = "id_produto";
            this.col_id_reducaoZ.Name = "col_id_reducaoZ";
            this.col_id_reducaoZ.ReadOnly = true;
            this.col_id_reducaoZ.Visible = false;
            // 
            // col_id_equipamento
            // 
            this.col_id_equipamento.HeaderText = "id_equipamento";
            this.col_id_equipamento.Name = "col_id_equipamento";
            this.col_id_equipamento.ReadOnly = true;
            this.col_id_equipamento.Visible = false;
            // 
            // col_emissao
            // 
            this.col_emissao.FillWeight = 90F;
            this.col_emissao.HeaderText = "DATA EMISSÃO";
            this.col_emissao.Name = "col_emissao";
            this.col_emissao.ReadOnly = true;
            // 
            // col_nr_ord_ini
            // 
            this.col_nr_ord_ini.HeaderText = "Nº ORD. INÍCIO";
            this.col_nr_ord_ini.Name = "col_nr_ord_ini";
            this.col_nr_ord_ini.ReadOnly = true;
            // 
            // col_nr_ord_fim
            // 
            this.col_nr_ord_fim.HeaderText = "Nº ORD. FIM";
            this.col_nr_ord_fim.Name = "col_nr_ord_fim";
            this.col_nr_ord_fim.ReadOnly = true;
            // 
            // col_vl_t_dia_ini
            // 
            this.col_vl_t_dia_ini.HeaderText = "VL. T. DIA INÍCIO";
            this.col_vl_t_dia_ini.Name = "col_vl_t_dia_ini";
            this.col_vl_t_dia_ini.ReadOnly = true;
            // 
            // col_vl_t_dia_fim
            // 
            this.col_vl_t_dia_fim.HeaderText = "VL. T. DIA FIM";
            this.col_vl_t_dia_fim.Name = "col_vl_t_dia_fim";
            this.col_vl_t_dia_fim.ReadOnly = true;
            // 
            // col_nr_cont_red_z
            // 
            this.col_nr_cont_red_z.HeaderText = "Nº CONT. RED. Z";
            this.col_nr_cont_red_z.Name = "col_nr_cont_red_z";
            this.col_nr_cont_red_z.ReadOnly = true;
            // 
            // tabTodos
            // 
            this.tabTodos.Controls.Add(this.lblTodosRegistros);
            this.tabTodos.Location = new System.Drawing.Point(4, 22);
            this.tabTodos.Name = "tabTodos";
            this.tabTodos.Padding = new System.Windows.Forms.Padding(3);
            this.tabTodos.Size = new System.Drawing.Size(351, 68);
            this.tabTodos.TabIndex = 0;
            this.tabTodos.Text = "Todos";
            this.tabTodos.UseVisualStyleBackColor = true;
            // 
            // lblTodosRegistros
            // 
            this.lblTodosRegistros.AutoSize = true;
            this.lblTodosRegistros.Location = new System.Drawing.Point(6, 28);
            this.lblTodosRegistros.Name = "lblTodosRegistros";
            this.lblTodosRegistros.Size = new System.Drawing.Size(37, 13);
            this.lblTodosRegistros.TabIndex = 7;
            this.lblTodosRegistros.Text = "Todos";
            // 
            // tabEmissao
            // 
            this.tabEmissao.Controls.Add(this.nudAno);
            this.tabEmissao.Controls.Add(this.label3);
            this.tabEmissao.Controls.Add(this.label2);
            this.tabEmissao.Controls.Add(this.cmbMes);
            this.tabEmissao.Location = new System.Drawing.Point(4, 22);
            this.tabEmissao.Name = "tabEmissao";
            this.tabEmissao.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmissao.Size = new System.Drawing.Size(351, 68);
            this.tabEmissao.TabIndex = 1;
            this.tabEmissao.Text = "Ref. Emissão";
            this.tabEmissao.UseVisualStyleBackColor = true;
            // 
            // nudAno
            // 
            this.nudAno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudAno.Location = new System.Drawing.Point(214, 23);
            this.nudAno.Maximum = new decimal(new int[] {
            2030,
            0,
            0,
            0});
            this.nudAno.Minimum = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            this.nudAno.Name = "nudAno";
            this.nudAno.Size = new System.Drawing.Size(77, 22);
            this.nudAno.TabIndex = 14;
            this.nudAno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAno.Value = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(176, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 16);
            this.label3.TabIndex = 16;
            this.label3.Text = "Ano";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 16);
            this.label2.TabIndex = 15;
            this.label2.Text = "Mês";
            // 
            // cmbMes
            // 
            this.cmbMes.BackColor = System.Drawing.Color.White;
            this.cmbMes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMes.FormattingEnabled = true;
            this.cmbMes.Location = new System.Drawing.Point(49, 21);
            this.cmbMes.Name = "cmbMes";
            this.cmbMes.Size = new System.Drawing.Size(121, 24);
            this.cmbMes.TabIndex = 13;
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(468, 40);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 3;
            this.txtId.Value = 0;
            this.txtId.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(127, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Equipamento ECF";
            // 
            // cmbEqECF
            // 
            this.cmbEqECF.FormattingEnabled = true;
            this.cmbEqECF.Location = new System.Drawing.Point(130, 37);
            this.cmbEqECF.Name = "cmbEqECF";
            this.cmbEqECF.Size = new System.Drawing.Size(302, 21);
            this.cmbEqECF.TabIndex = 44;
            // 
            // cdtEmissao
            // 
            this.cdtEmissao.AccessibleName = "dt_emissao";
            this.cdtEmissao.Location = new System.Drawing.Point(6, 38);
            this.cdtEmissao.Name = "cdtEmissao";
            this.cdtEmissao.Size = new System.Drawing.Size(118, 20);
            this.cdtEmissao.TabIndex = 46;
            this.cdtEmissao.Value = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(3, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Data Emissão";
            // 
            // txtNrOrdemInicio
            // 
            this.txtNrOrdemInicio.BackColor = System.Drawing.Color.White;
            this.txtNrOrdemInicio.Location = new System.Drawing.Point(130, 86);
            this.txtNrOrdemInicio.MaxLength = 6;
            this.txtNrOrdemInicio.Name = "txtNrOrdemInicio";
            this.txtNrOrdemInicio.Size = new System.Drawing.Size(148, 20);
            this.txtNrOrdemInicio.TabIndex = 48;
            this.txtNrOrdemInicio.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(127, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 49;
            this.label4.Text = "Nº Ordem Início";
            // 
            // txtNrOrdemFim
            // 
            this.txtNrOrdemFim.BackColor = System.Drawing.Color.White;
            this.txtNrOrdemFim.Location = new System.Drawing.Point(284, 86);
            this.txtNrOrdemFim.MaxLength = 6;
            this.txtNrOrdemFim.Name = "txtNrOrdemFim";
            this.txtNrOrdemFim.Size = new System.Drawing.Size(148, 20);
            this.txtNrOrdemFim.TabIndex = 50;
            this.txtNrOrdemFim.Value = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(281, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Nº Ordem Fim";
            // 
            // txtNrContRedZ
            // 
            this.txtNrContRedZ.BackColor = System.Drawing.Color.White;
            this.txtNrContRedZ.Location = new System.Drawing.Point(6, 86);
            this.txtNrContRedZ.MaxLength = 6;
            this.txtNrContRedZ.Name = "txtNrContRedZ";
            this.txtNrContRedZ.Size = new System.Drawing.Size(118, 20);
            this.txtNrContRedZ.TabIndex = 52;
            this.txtNrContRedZ.Value = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 53;
            this.label6.Text = "Nº Contador Red. Z";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(3, 116);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(98, 13);
            this.label19.TabIndex = 55;
            this.label19.Text = "Vl. Total. Dia Início";
            // 
            // txtVlTotalDiaInicio
            // 
            this.txtVlTotalDiaInicio.AccessibleName = "vl_base_op_propria";
            this.txtVlTotalDiaInicio.Location = new System.Drawing.Point(6, 131);
            this.txtVlTotalDiaInicio.Name = "txtVlTotalDiaInicio";
            this.txtVlTotalDiaInicio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlTotalDiaInicio.Size = new System.Drawing.Size(213, 20);
            this.txtVlTotalDiaInicio.TabIndex = 54;
            this.txtVlTotalDiaInicio.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtVlTotalDiaFim
            // 
            this.txtVlTotalDiaFim.AccessibleName = "vl_base_op_propria";
            this.txtVlTotalDiaFim.Location = new System.Drawing.Point(225, 131);
            this.txtVlTotalDiaFim.Name = "txtVlTotalDiaFim";
            this.txtVlTotalDiaFim.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlTotalDiaFim.Size = new System.Drawing.Size(207, 20);
            this.txtVlTotalDiaFim.TabIndex = 56;
            this.txtVlTotalDiaFim.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(222, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 57;
            this.label7.Text = "Vl. Total. Dia Fim";
            // 
            // tabNrContRedZ
            // 
            this.tabNrContRedZ.Controls.Add(this.txtNrContRedZPesquisa);
            this.tabNrContRedZ.Controls.Add(this.label9);
            this.tabNrContRedZ.Location = new System.Drawing.Point(4, 22);
            this.tabNrContRedZ.Name = "tabNrContRedZ";
            this.tabNrContRedZ.Padding = new System.Windows.Forms.Padding(3);
            this.tabNrContRedZ.Size = new System.Drawing.Size(351, 68);
            this.tabNrContRedZ.TabIndex = 2;
            this.tabNrContRedZ.Text = "Nº Contador Red. Z";
            this.tabNrContRedZ.UseVisualStyleBackColor = true;
            // 
            // txtNrContRedZPesquisa
            // 
            this.txtNrContRedZPesquisa.BackColor = System.Drawing.Color.White;
            this.txtNrContRedZPesquisa.Location = new System.Drawing.Point(113, 25);
            this.txtNrContRedZPesquisa.MaxLength = 6;
            this.txtNrContRedZPesquisa.Name = "txtNrContRedZPesquisa";
            this.txtNrContRedZPesquisa.Size = new System.Drawing.Size(118, 20);
            this.txtNrContRedZPesquisa.TabIndex = 54;
            this.txtNrContRedZPesquisa.Value = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 13);
            this.label9.TabIndex = 55;
            this.label9.Text = "Nº Contador Red. Z";
            // 
            // FrmReducaoZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(615, 470);
            this.Name = "FrmReducaoZ";
            this.tabCadastro.ResumeLayout(false);
            this.pnlCadastro.ResumeLayout(false);
            this.pnlCadastro.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.tabTodos.ResumeLayout(false);
            this.tabTodos.PerformLayout();
            this.tabEmissao.ResumeLayout(false);
            this.tabEmissao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAno)).EndInit();
            this.tabNrContRedZ.ResumeLayout(false);
            this.tabNrContRedZ.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvPesquisa;
        private System.Windows.Forms.TabPage tabTodos;
        private System.Windows.Forms.TabPage tabEmissao;
        private System.Windows.Forms.Label lblTodosRegistros;
        private QualeNiaPrimeComponentes.componentes.SpNumericUpDown nudAno;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbMes;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_reducaoZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_equipamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_emissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_nr_ord_ini;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_nr_ord_fim;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vl_t_dia_ini;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vl_t_dia_fim;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_nr_cont_red_z;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtId;
        private System.Windows.Forms.Label label8;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbEqECF;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtEmissao;
        private System.Windows.Forms.Label label1;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrOrdemFim;
        private System.Windows.Forms.Label label5;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrOrdemInicio;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrContRedZ;
        private System.Windows.Forms.Label label6;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlTotalDiaFim;
        private System.Windows.Forms.Label label19;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlTotalDiaInicio;
        private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TabPage tabNrContRedZ;
		private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrContRedZPesquisa;
		private System.Windows.Forms.Label label9;
    }
}
