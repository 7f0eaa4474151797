namespace Fenbenix.SolviVel.Backup
{
    partial class AutoBackup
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
            this.ucProgress = new Fenbenix.SolviVel.Backup.Shared.ucProgress();
            this.SuspendLayout();
            // 
            // ucProgress
            // 
            this.ucProgress.Location = new System.Drawing.Point(0, 0);
            this.ucProgress.Name = "ucProgress";
            this.ucProgress.Size = new System.Drawing.Size(465, 86);
            this.ucProgress.StatusText = "Finalizando com segurança...";
            this.ucProgress.TabIndex = 0;
            // 
            // AutoBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 86);
            this.ControlBox = false;
            this.Controls.Add(this.ucProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AutoBackup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aguarde enquanto o sistema finaliza com segurança";
            this.ResumeLayout(false);

        }

        #endregion

        private Fenbenix.SolviVel.Backup.Shared.ucProgress ucProgress;
    }
}
