/*
 * Edits the SAT settings of this computer: they are read once when the form loads, copied into the
 * controls, and written back from the controls into the same object when Salvar is clicked. The
 * five combo boxes map to enums by position, so a selected index is cast to the enum and back.
 * Saving first asks the service whether the cashier number is taken by another computer. Only when
 * it is free are the fields copied and the record upserted, and DialogResult is then set to OK.
 */
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Forms
{
    public partial class frmConfiguracaoSat : Form
    {
        /// <summary>
        /// Holds the settings read on load, so the computer's GUID and organization are saved back
        /// unchanged.
        /// </summary>
        private SatComputerConfig _config;
        private readonly SatConfigService _satConfigService;

        public frmConfiguracaoSat(SatConfigService satConfigService)
        {
            _satConfigService = satConfigService;

            InitializeComponent();

            // The handler is attached after InitializeComponent, because btnSalvar is created
            // there and is null before it.
            btnSalvar.Click += OnSaveClicked;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // OnSaveClicked reads OrganizationId and ComputerGuid from _config, so it must be
            // loaded here, before the form is shown and the button can be clicked.
            _config = _satConfigService.GetComputerConfig();

            // Each list follows the order of its enum, because the selected index is cast to it.
            cmbTipoChamada.Items.AddRange(new object[] { "StdCall", "Cdecl" });
            cmbAmbiente.Items.AddRange(new object[] { "Homologação", "Produção" });
            cmbPedido.Items.AddRange(new object[] { "Sempre gerar", "Perguntar se gera" });
            cmbImpressao.Items.AddRange(new object[] { "Nunca imprimir", "Perguntar a impressora", "Sempre imprimir" });
            // The layout is saved as the selected index cast to SatXmlLayout, not parsed from the
            // text, so the text and the enum order must match.
            cmbLayout.Items.AddRange(new object[] { "0.06", "0.07", "0.08" });

            // Setting Value throws ArgumentOutOfRangeException if the stored cashier number lies
            // outside the control's Minimum–Maximum range.
            numCaixa.Value = _config.CashierNumber;
            txtDllPath.Text = _config.DLLPath;
            txtCodigoAtivacao.Text = _config.ActivationCode;
            // SelectedIndex throws ArgumentOutOfRangeException if a stored enum value has no
            // matching item in the list.
            cmbTipoChamada.SelectedIndex = (int)_config.CallType;
            cmbAmbiente.SelectedIndex = (int)_config.Environment;
            cmbPedido.SelectedIndex = (int)_config.Order;
            cmbImpressao.SelectedIndex = (int)_config.Print;
            cmbLayout.SelectedIndex = (int)_config.XmlLayout;
            txtImpressora.Text = _config.PrinterName;
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            // The explicit decimal-to-ushort cast throws OverflowException outside 0–65535, so the
            // control's range must stay within that.
            var caixa = (ushort)numCaixa.Value;
            // If the number is reported as taken, the method returns before any field of _config
            // is changed, so nothing is saved.
            if (_satConfigService.IsCashierInUse(caixa, _config.OrganizationId, _config.ComputerGuid))
            {
                MessageBox.Show($"O caixa {caixa} já está em uso por outro computador. Informe outro número de caixa.", "SAT",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _config.CashierNumber = caixa;
            _config.DLLPath = txtDllPath.Text;
            _config.ActivationCode = txtCodigoAtivacao.Text;
            _config.CallType = (SatCallType)cmbTipoChamada.SelectedIndex;
            _config.Environment = (SatEnvironment)cmbAmbiente.SelectedIndex;
            _config.Order = (SatOrder)cmbPedido.SelectedIndex;
            _config.Print = (SatPrint)cmbImpressao.SelectedIndex;
            _config.XmlLayout = (SatXmlLayout)cmbLayout.SelectedIndex;
            _config.PrinterName = txtImpressora.Text;
            // The success message and the OK result follow only if the upsert returns without
            // throwing.
            _satConfigService.UpsertSatComputerConfig(_config);

            MessageBox.Show("Configuração salva com sucesso", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
