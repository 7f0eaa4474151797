namespace Fenbenix.SolviVel.SAT.Forms
{
    partial class frmListaCuponsSat
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.lblAte = new System.Windows.Forms.Label();
            this.dtpFim = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvCupons = new System.Windows.Forms.DataGridView();
            this.dgcNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCpf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnImprimirCancelamento = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCupons)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Location = new System.Drawing.Point(12, 16);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(45, 13);
            this.lblPeriodo.TabIndex = 0;
            this.lblPeriodo.Text = "Período";
            // 
            // dtpInicio
            // 
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(63, 12);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(100, 20);
            this.dtpInicio.TabIndex = 1;
            // 
            // lblAte
            // 
            this.lblAte.AutoSize = true;
            this.lblAte.Location = new System.Drawing.Point(169, 16);
            this.lblAte.Name = "lblAte";
            this.lblAte.Size = new System.Drawing.Size(22, 13);
            this.lblAte.TabIndex = 2;
            this.lblAte.Text = "até";
            // 
            // dtpFim
            // 
            this.dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFim.Location = new System.Drawing.Point(197, 12);
            this.dtpFim.Name = "dtpFim";
            this.dtpFim.Size = new System.Drawing.Size(100, 20);
            this.dtpFim.TabIndex = 3;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(312, 8);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(100, 28);
            this.btnPesquisar.TabIndex = 4;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            // 
            // dgvCupons
            // 
            this.dgvCupons.AllowUserToAddRows = false;
            this.dgvCupons.AllowUserToDeleteRows = false;
            this.dgvCupons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCupons.MultiSelect = false;
            this.dgvCupons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcNumero,
            this.dgcData,
            this.dgcCliente,
            this.dgcCpf,
            this.dgcTotal,
            this.dgcSituacao});
            this.dgvCupons.ReadOnly = true;
            this.dgvCupons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCupons.Location = new System.Drawing.Point(12, 44);
            this.dgvCupons.Name = "dgvCupons";
            this.dgvCupons.Size = new System.Drawing.Size(660, 330);
            this.dgvCupons.TabIndex = 5;
            // 
            // dgcNumero
            // 
            this.dgcNumero.DataPropertyName = "NumeroCupom";
            this.dgcNumero.HeaderText = "Número";
            this.dgcNumero.Name = "dgcNumero";
            this.dgcNumero.ReadOnly = true;
            this.dgcNumero.Width = 70;
            // 
            // dgcData
            // 
            this.dgcData.DataPropertyName = "DataEmissao";
            this.dgcData.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm:ss";
            this.dgcData.HeaderText = "Data/Hora";
            this.dgcData.Name = "dgcData";
            this.dgcData.ReadOnly = true;
            this.dgcData.Width = 120;
            // 
            // dgcCliente
            // 
            this.dgcCliente.DataPropertyName = "NomeCliente";
            this.dgcCliente.HeaderText = "Cliente";
            this.dgcCliente.Name = "dgcCliente";
            this.dgcCliente.ReadOnly = true;
            this.dgcCliente.Width = 150;
            // 
            // dgcCpf
            // 
            this.dgcCpf.DataPropertyName = "CPF";
            this.dgcCpf.HeaderText = "CPF/CNPJ";
            this.dgcCpf.Name = "dgcCpf";
            this.dgcCpf.ReadOnly = true;
            this.dgcCpf.Width = 110;
            // 
            // dgcTotal
            // 
            this.dgcTotal.DataPropertyName = "ValorTotal";
            this.dgcTotal.DefaultCellStyle.Format = "N2";
            this.dgcTotal.HeaderText = "Total";
            this.dgcTotal.Name = "dgcTotal";
            this.dgcTotal.ReadOnly = true;
            this.dgcTotal.Width = 80;
            // 
            // dgcSituacao
            // 
            this.dgcSituacao.DataPropertyName = "Situacao";
            this.dgcSituacao.HeaderText = "Situação";
            this.dgcSituacao.Name = "dgcSituacao";
            this.dgcSituacao.ReadOnly = true;
            this.dgcSituacao.Width = 80;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(372, 382);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(140, 36);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancelar cupom";
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // btnImprimirCancelamento
            // 
            this.btnImprimirCancelamento.Location = new System.Drawing.Point(522, 382);
            this.btnImprimirCancelamento.Name = "btnImprimirCancelamento";
            this.btnImprimirCancelamento.Size = new System.Drawing.Size(150, 36);
            this.btnImprimirCancelamento.TabIndex = 7;
            this.btnImprimirCancelamento.Text = "Imprimir cancelamento";
            this.btnImprimirCancelamento.UseVisualStyleBackColor = true;
            // 
            // frmListaCuponsSat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 430);
            this.Controls.Add(this.btnImprimirCancelamento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.dgvCupons);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dtpFim);
            this.Controls.Add(this.lblAte);
            this.Controls.Add(this.dtpInicio);
            this.Controls.Add(this.lblPeriodo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmListaCuponsSat";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sat - Cupons Fiscais";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCupons)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.Label lblAte;
        private System.Windows.Forms.DateTimePicker dtpFim;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvCupons;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCpf;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSituacao;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnImprimirCancelamento;
    }
}
