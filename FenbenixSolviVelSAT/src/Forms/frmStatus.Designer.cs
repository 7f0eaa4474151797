namespace Fenbenix.SolviVel.SAT.Forms
{
    partial class frmStatus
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
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblAlerta = new System.Windows.Forms.Label();
            this.lvwStatus = new System.Windows.Forms.ListView();
            this.colCampo = new System.Windows.Forms.ColumnHeader();
            this.colValor = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // picStatus
            // 
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatus.TabStop = false;
            this.picStatus.Location = new System.Drawing.Point(12, 12);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(32, 32);
            this.picStatus.TabIndex = 0;
            // 
            // lblAlerta
            // 
            this.lblAlerta.AutoSize = false;
            this.lblAlerta.Location = new System.Drawing.Point(52, 12);
            this.lblAlerta.Name = "lblAlerta";
            this.lblAlerta.Size = new System.Drawing.Size(460, 32);
            this.lblAlerta.TabIndex = 1;
            this.lblAlerta.Text = "";
            // 
            // lvwStatus
            // 
            this.lvwStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCampo,
            this.colValor});
            this.lvwStatus.FullRowSelect = true;
            this.lvwStatus.HideSelection = false;
            this.lvwStatus.View = System.Windows.Forms.View.Details;
            this.lvwStatus.Location = new System.Drawing.Point(12, 52);
            this.lvwStatus.Name = "lvwStatus";
            this.lvwStatus.Size = new System.Drawing.Size(500, 420);
            this.lvwStatus.TabIndex = 2;
            this.lvwStatus.UseCompatibleStateImageBehavior = false;
            // 
            // colCampo
            // 
            this.colCampo.Width = 200;
            this.colCampo.Text = "Campo";
            // 
            // colValor
            // 
            this.colValor.Width = 280;
            this.colValor.Text = "Valor";
            // 
            // frmStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 484);
            this.Controls.Add(this.lvwStatus);
            this.Controls.Add(this.lblAlerta);
            this.Controls.Add(this.picStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmStatus";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sat - Status Operacional";
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblAlerta;
        private System.Windows.Forms.ListView lvwStatus;
        private System.Windows.Forms.ColumnHeader colCampo;
        private System.Windows.Forms.ColumnHeader colValor;
    }
}
