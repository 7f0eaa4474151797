namespace Fenbenix.SolviVel.SAT.Forms
{
    partial class frmConfiguracaoSat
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
            this.lblCaixa = new System.Windows.Forms.Label();
            this.numCaixa = new System.Windows.Forms.NumericUpDown();
            this.lblDllPath = new System.Windows.Forms.Label();
            this.txtDllPath = new System.Windows.Forms.TextBox();
            this.lblCodigoAtivacao = new System.Windows.Forms.Label();
            this.txtCodigoAtivacao = new System.Windows.Forms.TextBox();
            this.lblTipoChamada = new System.Windows.Forms.Label();
            this.cmbTipoChamada = new System.Windows.Forms.ComboBox();
            this.lblAmbiente = new System.Windows.Forms.Label();
            this.cmbAmbiente = new System.Windows.Forms.ComboBox();
            this.lblPedido = new System.Windows.Forms.Label();
            this.cmbPedido = new System.Windows.Forms.ComboBox();
            this.lblImpressao = new System.Windows.Forms.Label();
            this.cmbImpressao = new System.Windows.Forms.ComboBox();
            this.lblLayout = new System.Windows.Forms.Label();
            this.cmbLayout = new System.Windows.Forms.ComboBox();
            this.lblImpressora = new System.Windows.Forms.Label();
            this.txtImpressora = new System.Windows.Forms.TextBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCaixa)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaixa
            // 
            this.lblCaixa.AutoSize = true;
            this.lblCaixa.Location = new System.Drawing.Point(12, 18);
            this.lblCaixa.Name = "lblCaixa";
            this.lblCaixa.Size = new System.Drawing.Size(120, 13);
            this.lblCaixa.TabIndex = 0;
            this.lblCaixa.Text = "Número do caixa";
            // 
            // numCaixa
            // 
            this.numCaixa.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numCaixa.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCaixa.Location = new System.Drawing.Point(150, 15);
            this.numCaixa.Name = "numCaixa";
            this.numCaixa.Size = new System.Drawing.Size(80, 20);
            this.numCaixa.TabIndex = 1;
            // 
            // lblDllPath
            // 
            this.lblDllPath.AutoSize = true;
            this.lblDllPath.Location = new System.Drawing.Point(12, 48);
            this.lblDllPath.Name = "lblDllPath";
            this.lblDllPath.Size = new System.Drawing.Size(120, 13);
            this.lblDllPath.TabIndex = 2;
            this.lblDllPath.Text = "Caminho da DLL do SAT";
            // 
            // txtDllPath
            // 
            this.txtDllPath.Location = new System.Drawing.Point(150, 45);
            this.txtDllPath.Name = "txtDllPath";
            this.txtDllPath.Size = new System.Drawing.Size(300, 21);
            this.txtDllPath.TabIndex = 3;
            // 
            // lblCodigoAtivacao
            // 
            this.lblCodigoAtivacao.AutoSize = true;
            this.lblCodigoAtivacao.Location = new System.Drawing.Point(12, 78);
            this.lblCodigoAtivacao.Name = "lblCodigoAtivacao";
            this.lblCodigoAtivacao.Size = new System.Drawing.Size(120, 13);
            this.lblCodigoAtivacao.TabIndex = 4;
            this.lblCodigoAtivacao.Text = "Código de ativação";
            // 
            // txtCodigoAtivacao
            // 
            this.txtCodigoAtivacao.Location = new System.Drawing.Point(150, 75);
            this.txtCodigoAtivacao.Name = "txtCodigoAtivacao";
            this.txtCodigoAtivacao.Size = new System.Drawing.Size(300, 21);
            this.txtCodigoAtivacao.TabIndex = 5;
            // 
            // lblTipoChamada
            // 
            this.lblTipoChamada.AutoSize = true;
            this.lblTipoChamada.Location = new System.Drawing.Point(12, 108);
            this.lblTipoChamada.Name = "lblTipoChamada";
            this.lblTipoChamada.Size = new System.Drawing.Size(120, 13);
            this.lblTipoChamada.TabIndex = 6;
            this.lblTipoChamada.Text = "Tipo de chamada";
            // 
            // cmbTipoChamada
            // 
            this.cmbTipoChamada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoChamada.FormattingEnabled = true;
            this.cmbTipoChamada.Location = new System.Drawing.Point(150, 105);
            this.cmbTipoChamada.Name = "cmbTipoChamada";
            this.cmbTipoChamada.Size = new System.Drawing.Size(300, 21);
            this.cmbTipoChamada.TabIndex = 7;
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.AutoSize = true;
            this.lblAmbiente.Location = new System.Drawing.Point(12, 138);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new System.Drawing.Size(120, 13);
            this.lblAmbiente.TabIndex = 8;
            this.lblAmbiente.Text = "Ambiente";
            // 
            // cmbAmbiente
            // 
            this.cmbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAmbiente.FormattingEnabled = true;
            this.cmbAmbiente.Location = new System.Drawing.Point(150, 135);
            this.cmbAmbiente.Name = "cmbAmbiente";
            this.cmbAmbiente.Size = new System.Drawing.Size(300, 21);
            this.cmbAmbiente.TabIndex = 9;
            // 
            // lblPedido
            // 
            this.lblPedido.AutoSize = true;
            this.lblPedido.Location = new System.Drawing.Point(12, 168);
            this.lblPedido.Name = "lblPedido";
            this.lblPedido.Size = new System.Drawing.Size(120, 13);
            this.lblPedido.TabIndex = 10;
            this.lblPedido.Text = "Geração do cupom";
            // 
            // cmbPedido
            // 
            this.cmbPedido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPedido.FormattingEnabled = true;
            this.cmbPedido.Location = new System.Drawing.Point(150, 165);
            this.cmbPedido.Name = "cmbPedido";
            this.cmbPedido.Size = new System.Drawing.Size(300, 21);
            this.cmbPedido.TabIndex = 11;
            // 
            // lblImpressao
            // 
            this.lblImpressao.AutoSize = true;
            this.lblImpressao.Location = new System.Drawing.Point(12, 198);
            this.lblImpressao.Name = "lblImpressao";
            this.lblImpressao.Size = new System.Drawing.Size(120, 13);
            this.lblImpressao.TabIndex = 12;
            this.lblImpressao.Text = "Impressão";
            // 
            // cmbImpressao
            // 
            this.cmbImpressao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImpressao.FormattingEnabled = true;
            this.cmbImpressao.Location = new System.Drawing.Point(150, 195);
            this.cmbImpressao.Name = "cmbImpressao";
            this.cmbImpressao.Size = new System.Drawing.Size(300, 21);
            this.cmbImpressao.TabIndex = 13;
            // 
            // lblLayout
            // 
            this.lblLayout.AutoSize = true;
            this.lblLayout.Location = new System.Drawing.Point(12, 228);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(120, 13);
            this.lblLayout.TabIndex = 14;
            this.lblLayout.Text = "Layout do XML";
            // 
            // cmbLayout
            // 
            this.cmbLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayout.FormattingEnabled = true;
            this.cmbLayout.Location = new System.Drawing.Point(150, 225);
            this.cmbLayout.Name = "cmbLayout";
            this.cmbLayout.Size = new System.Drawing.Size(300, 21);
            this.cmbLayout.TabIndex = 15;
            // 
            // lblImpressora
            // 
            this.lblImpressora.AutoSize = true;
            this.lblImpressora.Location = new System.Drawing.Point(12, 258);
            this.lblImpressora.Name = "lblImpressora";
            this.lblImpressora.Size = new System.Drawing.Size(120, 13);
            this.lblImpressora.TabIndex = 16;
            this.lblImpressora.Text = "Impressora";
            // 
            // txtImpressora
            // 
            this.txtImpressora.Location = new System.Drawing.Point(150, 255);
            this.txtImpressora.Name = "txtImpressora";
            this.txtImpressora.Size = new System.Drawing.Size(300, 21);
            this.txtImpressora.TabIndex = 17;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(330, 290);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(120, 36);
            this.btnSalvar.TabIndex = 18;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            // 
            // frmConfiguracaoSat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 338);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtImpressora);
            this.Controls.Add(this.lblImpressora);
            this.Controls.Add(this.cmbLayout);
            this.Controls.Add(this.lblLayout);
            this.Controls.Add(this.cmbImpressao);
            this.Controls.Add(this.lblImpressao);
            this.Controls.Add(this.cmbPedido);
            this.Controls.Add(this.lblPedido);
            this.Controls.Add(this.cmbAmbiente);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.cmbTipoChamada);
            this.Controls.Add(this.lblTipoChamada);
            this.Controls.Add(this.txtCodigoAtivacao);
            this.Controls.Add(this.lblCodigoAtivacao);
            this.Controls.Add(this.txtDllPath);
            this.Controls.Add(this.lblDllPath);
            this.Controls.Add(this.numCaixa);
            this.Controls.Add(this.lblCaixa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmConfiguracaoSat";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sat - Configuração";
            ((System.ComponentModel.ISupportInitialize)(this.numCaixa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCaixa;
        private System.Windows.Forms.NumericUpDown numCaixa;
        private System.Windows.Forms.Label lblDllPath;
        private System.Windows.Forms.TextBox txtDllPath;
        private System.Windows.Forms.Label lblCodigoAtivacao;
        private System.Windows.Forms.TextBox txtCodigoAtivacao;
        private System.Windows.Forms.Label lblTipoChamada;
        private System.Windows.Forms.ComboBox cmbTipoChamada;
        private System.Windows.Forms.Label lblAmbiente;
        private System.Windows.Forms.ComboBox cmbAmbiente;
        private System.Windows.Forms.Label lblPedido;
        private System.Windows.Forms.ComboBox cmbPedido;
        private System.Windows.Forms.Label lblImpressao;
        private System.Windows.Forms.ComboBox cmbImpressao;
        private System.Windows.Forms.Label lblLayout;
        private System.Windows.Forms.ComboBox cmbLayout;
        private System.Windows.Forms.Label lblImpressora;
        private System.Windows.Forms.TextBox txtImpressora;
        private System.Windows.Forms.Button btnSalvar;
    }
}
