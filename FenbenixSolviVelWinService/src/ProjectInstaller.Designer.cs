namespace Fenbenix.SolviVel.WinService {
    partial class ProjectInstaller {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.centralWebServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            this.backupServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller
            // 
            this.serviceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            this.centralWebServiceInstaller.Description = "Serviço de sincronização e sumarização de dados para a central Web do sistema Levi" +
    "lo";
            this.centralWebServiceInstaller.DisplayName = "Levilo - Central Web";
            this.centralWebServiceInstaller.ServiceName = "Fenbenix.SolviVel.CentralWebService";
            this.centralWebServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.backupServiceInstaller.Description = "Serviço de upload e limpeza dos arquivos de backup do sistema Levilo";
            this.backupServiceInstaller.DisplayName = "Levilo - Backup Automático";
            this.backupServiceInstaller.ServiceName = "Fenbenix.SolviVel.BackupService";
            this.backupServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller,
            this.centralWebServiceInstaller,
            this.backupServiceInstaller});

        }
        #endregion

        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller centralWebServiceInstaller;
        private System.ServiceProcess.ServiceInstaller backupServiceInstaller;
    }
}
