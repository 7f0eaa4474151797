namespace Fenbenix.SolviVel.SAT.Forms
{
    partial class frmConfiguracaoRedeSat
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
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMostrarSenhaRede = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTipoRedeLan = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDNS1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDNS2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUsuarioRede = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSenhaRede = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMascaraSubRede = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIPSAT = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numPortaProxy = new System.Windows.Forms.NumericUpDown();
            this.chkMostrarSenhaProxy = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTipoProxy = new System.Windows.Forms.ComboBox();
            this.txtSenhaProxy = new System.Windows.Forms.TextBox();
            this.txtUsuarioProxy = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtIPServidorProxy = new System.Windows.Forms.TextBox();
            this.grpWifi = new System.Windows.Forms.GroupBox();
            this.chkMostrarSenhaWIFI = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSenhaWIFI = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbTipoSenhaWIFI = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNomeRedeWIFI = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radWIFI = new System.Windows.Forms.RadioButton();
            this.radEthernet = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortaProxy)).BeginInit();
            this.grpWifi.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupBox4.Controls.Add(this.chkMostrarSenhaRede);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cmbTipoRedeLan);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtDNS1);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtDNS2);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.txtUsuarioRede);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtSenhaRede);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtGateway);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtMascaraSubRede);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txtIPSAT);
            this.groupBox4.Location = new System.Drawing.Point(12, 82);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(286, 272);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Rede";
            // 
            // chkMostrarSenhaRede
            // 
            this.chkMostrarSenhaRede.AutoSize = true;
            this.chkMostrarSenhaRede.Location = new System.Drawing.Point(205, 248);
            this.chkMostrarSenhaRede.Name = "chkMostrarSenhaRede";
            this.chkMostrarSenhaRede.Size = new System.Drawing.Size(61, 17);
            this.chkMostrarSenhaRede.TabIndex = 35;
            this.chkMostrarSenhaRede.Text = "Mostrar";
            this.chkMostrarSenhaRede.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(58, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Rede LAN";
            // 
            // cmbTipoRedeLan
            // 
            this.cmbTipoRedeLan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoRedeLan.FormattingEnabled = true;
            this.cmbTipoRedeLan.Location = new System.Drawing.Point(121, 38);
            this.cmbTipoRedeLan.Name = "cmbTipoRedeLan";
            this.cmbTipoRedeLan.Size = new System.Drawing.Size(140, 21);
            this.cmbTipoRedeLan.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(76, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "DNS 1";
            // 
            // txtDNS1
            // 
            this.txtDNS1.Location = new System.Drawing.Point(121, 149);
            this.txtDNS1.MaxLength = 15;
            this.txtDNS1.Name = "txtDNS1";
            this.txtDNS1.Size = new System.Drawing.Size(140, 20);
            this.txtDNS1.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(76, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "DNS 2";
            // 
            // txtDNS2
            // 
            this.txtDNS2.Location = new System.Drawing.Point(121, 175);
            this.txtDNS2.MaxLength = 15;
            this.txtDNS2.Name = "txtDNS2";
            this.txtDNS2.Size = new System.Drawing.Size(140, 20);
            this.txtDNS2.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(72, 204);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Usuário";
            // 
            // txtUsuarioRede
            // 
            this.txtUsuarioRede.Location = new System.Drawing.Point(121, 201);
            this.txtUsuarioRede.MaxLength = 20;
            this.txtUsuarioRede.Name = "txtUsuarioRede";
            this.txtUsuarioRede.Size = new System.Drawing.Size(140, 20);
            this.txtUsuarioRede.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(77, 230);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Senha";
            // 
            // txtSenhaRede
            // 
            this.txtSenhaRede.Location = new System.Drawing.Point(121, 227);
            this.txtSenhaRede.MaxLength = 20;
            this.txtSenhaRede.Name = "txtSenhaRede";
            this.txtSenhaRede.PasswordChar = '*';
            this.txtSenhaRede.Size = new System.Drawing.Size(140, 20);
            this.txtSenhaRede.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Gateway";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(121, 123);
            this.txtGateway.MaxLength = 15;
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(140, 20);
            this.txtGateway.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Máscara de sub-rede";
            // 
            // txtMascaraSubRede
            // 
            this.txtMascaraSubRede.Location = new System.Drawing.Point(121, 97);
            this.txtMascaraSubRede.MaxLength = 15;
            this.txtMascaraSubRede.Name = "txtMascaraSubRede";
            this.txtMascaraSubRede.Size = new System.Drawing.Size(140, 20);
            this.txtMascaraSubRede.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Endereço IP";
            // 
            // txtIPSAT
            // 
            this.txtIPSAT.Location = new System.Drawing.Point(121, 71);
            this.txtIPSAT.MaxLength = 15;
            this.txtIPSAT.Name = "txtIPSAT";
            this.txtIPSAT.Size = new System.Drawing.Size(140, 20);
            this.txtIPSAT.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupBox3.Controls.Add(this.numPortaProxy);
            this.groupBox3.Controls.Add(this.chkMostrarSenhaProxy);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.cmbTipoProxy);
            this.groupBox3.Controls.Add(this.txtSenhaProxy);
            this.groupBox3.Controls.Add(this.txtUsuarioProxy);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtIPServidorProxy);
            this.groupBox3.Location = new System.Drawing.Point(372, 177);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(266, 177);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Proxy";
            // 
            // numPortaProxy
            // 
            this.numPortaProxy.Location = new System.Drawing.Point(99, 84);
            this.numPortaProxy.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numPortaProxy.Name = "numPortaProxy";
            this.numPortaProxy.Size = new System.Drawing.Size(140, 20);
            this.numPortaProxy.TabIndex = 2;
            this.numPortaProxy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkMostrarSenhaProxy
            // 
            this.chkMostrarSenhaProxy.AutoSize = true;
            this.chkMostrarSenhaProxy.Location = new System.Drawing.Point(183, 156);
            this.chkMostrarSenhaProxy.Name = "chkMostrarSenhaProxy";
            this.chkMostrarSenhaProxy.Size = new System.Drawing.Size(61, 17);
            this.chkMostrarSenhaProxy.TabIndex = 34;
            this.chkMostrarSenhaProxy.Text = "Mostrar";
            this.chkMostrarSenhaProxy.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(43, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(43, 13);
            this.label17.TabIndex = 33;
            this.label17.Text = "Usuário";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(48, 138);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 13);
            this.label18.TabIndex = 32;
            this.label18.Text = "Senha";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(53, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 13);
            this.label12.TabIndex = 31;
            this.label12.Text = "Proxy";
            // 
            // cmbTipoProxy
            // 
            this.cmbTipoProxy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoProxy.FormattingEnabled = true;
            this.cmbTipoProxy.Location = new System.Drawing.Point(99, 30);
            this.cmbTipoProxy.Name = "cmbTipoProxy";
            this.cmbTipoProxy.Size = new System.Drawing.Size(140, 21);
            this.cmbTipoProxy.TabIndex = 0;
            // 
            // txtSenhaProxy
            // 
            this.txtSenhaProxy.Location = new System.Drawing.Point(99, 135);
            this.txtSenhaProxy.MaxLength = 20;
            this.txtSenhaProxy.Name = "txtSenhaProxy";
            this.txtSenhaProxy.PasswordChar = '*';
            this.txtSenhaProxy.Size = new System.Drawing.Size(140, 20);
            this.txtSenhaProxy.TabIndex = 4;
            // 
            // txtUsuarioProxy
            // 
            this.txtUsuarioProxy.Location = new System.Drawing.Point(99, 109);
            this.txtUsuarioProxy.MaxLength = 20;
            this.txtUsuarioProxy.Name = "txtUsuarioProxy";
            this.txtUsuarioProxy.Size = new System.Drawing.Size(140, 20);
            this.txtUsuarioProxy.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(54, 86);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 25;
            this.label15.Text = "Porta";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(27, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 23;
            this.label16.Text = "IP Servidor";
            // 
            // txtIPServidorProxy
            // 
            this.txtIPServidorProxy.Location = new System.Drawing.Point(99, 57);
            this.txtIPServidorProxy.MaxLength = 15;
            this.txtIPServidorProxy.Name = "txtIPServidorProxy";
            this.txtIPServidorProxy.Size = new System.Drawing.Size(140, 20);
            this.txtIPServidorProxy.TabIndex = 1;
            // 
            // grpWifi
            // 
            this.grpWifi.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.grpWifi.Controls.Add(this.chkMostrarSenhaWIFI);
            this.grpWifi.Controls.Add(this.label11);
            this.grpWifi.Controls.Add(this.txtSenhaWIFI);
            this.grpWifi.Controls.Add(this.label10);
            this.grpWifi.Controls.Add(this.cmbTipoSenhaWIFI);
            this.grpWifi.Controls.Add(this.label9);
            this.grpWifi.Controls.Add(this.txtNomeRedeWIFI);
            this.grpWifi.Location = new System.Drawing.Point(372, 28);
            this.grpWifi.Name = "grpWifi";
            this.grpWifi.Size = new System.Drawing.Size(266, 130);
            this.grpWifi.TabIndex = 8;
            this.grpWifi.TabStop = false;
            this.grpWifi.Text = "Wifi";
            // 
            // chkMostrarSenhaWIFI
            // 
            this.chkMostrarSenhaWIFI.AutoSize = true;
            this.chkMostrarSenhaWIFI.Location = new System.Drawing.Point(184, 109);
            this.chkMostrarSenhaWIFI.Name = "chkMostrarSenhaWIFI";
            this.chkMostrarSenhaWIFI.Size = new System.Drawing.Size(61, 17);
            this.chkMostrarSenhaWIFI.TabIndex = 36;
            this.chkMostrarSenhaWIFI.Text = "Mostrar";
            this.chkMostrarSenhaWIFI.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(55, 91);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Senha";
            // 
            // txtSenhaWIFI
            // 
            this.txtSenhaWIFI.Location = new System.Drawing.Point(99, 88);
            this.txtSenhaWIFI.MaxLength = 20;
            this.txtSenhaWIFI.Name = "txtSenhaWIFI";
            this.txtSenhaWIFI.PasswordChar = '*';
            this.txtSenhaWIFI.Size = new System.Drawing.Size(140, 20);
            this.txtSenhaWIFI.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Tipo de senha";
            // 
            // cmbTipoSenhaWIFI
            // 
            this.cmbTipoSenhaWIFI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoSenhaWIFI.FormattingEnabled = true;
            this.cmbTipoSenhaWIFI.Location = new System.Drawing.Point(99, 59);
            this.cmbTipoSenhaWIFI.Name = "cmbTipoSenhaWIFI";
            this.cmbTipoSenhaWIFI.Size = new System.Drawing.Size(140, 21);
            this.cmbTipoSenhaWIFI.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Nome da rede";
            // 
            // txtNomeRedeWIFI
            // 
            this.txtNomeRedeWIFI.Location = new System.Drawing.Point(99, 30);
            this.txtNomeRedeWIFI.MaxLength = 20;
            this.txtNomeRedeWIFI.Name = "txtNomeRedeWIFI";
            this.txtNomeRedeWIFI.Size = new System.Drawing.Size(140, 20);
            this.txtNomeRedeWIFI.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupBox1.Controls.Add(this.radWIFI);
            this.groupBox1.Controls.Add(this.radEthernet);
            this.groupBox1.Location = new System.Drawing.Point(12, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 48);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo de Conexão";
            // 
            // radWIFI
            // 
            this.radWIFI.AutoSize = true;
            this.radWIFI.Location = new System.Drawing.Point(187, 22);
            this.radWIFI.Name = "radWIFI";
            this.radWIFI.Size = new System.Drawing.Size(43, 17);
            this.radWIFI.TabIndex = 1;
            this.radWIFI.TabStop = true;
            this.radWIFI.Text = "Wifi";
            this.radWIFI.UseVisualStyleBackColor = true;
            // 
            // radEthernet
            // 
            this.radEthernet.AutoSize = true;
            this.radEthernet.Location = new System.Drawing.Point(35, 22);
            this.radEthernet.Name = "radEthernet";
            this.radEthernet.Size = new System.Drawing.Size(65, 17);
            this.radEthernet.TabIndex = 0;
            this.radEthernet.TabStop = true;
            this.radEthernet.Text = "Ethernet";
            this.radEthernet.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(483, 376);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(155, 48);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Salvar";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // frmConfiguracaoRedeSat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 435);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpWifi);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "frmConfiguracaoRedeSat";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sat - Configuração de Rede";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortaProxy)).EndInit();
            this.grpWifi.ResumeLayout(false);
            this.grpWifi.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkMostrarSenhaRede;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTipoRedeLan;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDNS1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDNS2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtUsuarioRede;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSenhaRede;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMascaraSubRede;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIPSAT;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkMostrarSenhaProxy;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbTipoProxy;
        private System.Windows.Forms.TextBox txtSenhaProxy;
        private System.Windows.Forms.TextBox txtUsuarioProxy;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtIPServidorProxy;
        private System.Windows.Forms.GroupBox grpWifi;
        private System.Windows.Forms.CheckBox chkMostrarSenhaWIFI;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSenhaWIFI;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbTipoSenhaWIFI;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtNomeRedeWIFI;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radWIFI;
        private System.Windows.Forms.RadioButton radEthernet;
        private System.Windows.Forms.NumericUpDown numPortaProxy;
        private System.Windows.Forms.Button btnSave;
    }
}
