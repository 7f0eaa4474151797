/*
 * A dialog that edits the AC signature in the organization's fiscal settings. On load, it finds
 * the organization from the e-mail in the local file, then reads its settings or starts empty
 * ones. On save, it rejects blank text, stores the trimmed value through the upsert and closes
 * with OK.
 */
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO;
using Fenbenix.SolviVel.FileManager;
using System;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Forms
{
    /// <summary>
    /// Edits the organization's AC signature code, which SatService signs receipts and
    /// cancellations with.
    /// </summary>
    public partial class frmCodigoVinculacaoSat : Form
    {
        /// <summary>
        /// Filled in OnLoad. OnSaveClicked edits and saves this same object, keeping its CNPJ and
        /// state registration as read.
        /// </summary>
        private ConfiguracaoFiscalEmpresa _configuracao;
        private readonly Manager _fileManager;
        private readonly OrganizationDAO _organizationService;
        private readonly ConfiguracaoFiscalDAO _configuracaoFiscalDAO;

        public frmCodigoVinculacaoSat(Manager fileManager, OrganizationDAO organizationService, ConfiguracaoFiscalDAO configuracaoFiscalDAO)
        {
            _fileManager = fileManager;
            _organizationService = organizationService;
            _configuracaoFiscalDAO = configuracaoFiscalDAO;

            InitializeComponent();

            btnSalvar.Click += OnSaveClicked;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var organizacao = _organizationService.GetOrganization(_fileManager.GetOrganizationEmail());
            // With no settings row yet, the new object holds only the organization id. Its null
            // CNPJ and registration are saved as empty strings.
            _configuracao = _configuracaoFiscalDAO.GetConfiguracaoFiscal(organizacao.Id)
                ?? new ConfiguracaoFiscalEmpresa { CodigoOrganizacao = organizacao.Id };
            txtCodigo.Text = _configuracao.AssinaturaAC_SAT;
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCodigo.Text))
            {
                MessageBox.Show("Informe o código de vinculação", "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _configuracao.AssinaturaAC_SAT = txtCodigo.Text.Trim();
            _configuracaoFiscalDAO.SalvarConfiguracaoFiscal(_configuracao);

            MessageBox.Show("Código de vinculação salvo com sucesso", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
