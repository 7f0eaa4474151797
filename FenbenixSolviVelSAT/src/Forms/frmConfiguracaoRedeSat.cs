/*
 * Loads the SAT's current network settings, lets the user edit them, and sends them back through
 * the SAT service. On load it queries the operational status and fills the combo lists. It then
 * copies the returned network configuration into the controls and sets which fields are enabled.
 * On save the fields are validated. If they pass, the values are written back onto that same
 * configuration object and sent to the device. A single refresh routine, hooked to every combo,
 * check box and the Wifi radio, keeps the enabled state and password masking in line with the
 * current choices.
 */
using ACBr.Net.Sat;
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Forms
{
    public partial class frmConfiguracaoRedeSat : Form
    {
        /// <summary>
        /// Stays null until PreencherFormulario runs, so saving depends on a successful load having
        /// happened first.
        /// </summary>
        private SatRede configRede;
        private readonly SatService _satService;

        public frmConfiguracaoRedeSat(SatService satService)
        {
            _satService = satService;

            InitializeComponent();

            btnSave.Click += OnSaveClicked;

            cmbTipoProxy.SelectedIndexChanged += (_, __) => AlterarPermissoesCampos();

            cmbTipoSenhaWIFI.SelectedIndexChanged += (_, __) => AlterarPermissoesCampos();

            cmbTipoRedeLan.SelectedIndexChanged += (_, __) => AlterarPermissoesCampos();

            chkMostrarSenhaProxy.CheckedChanged += (_, __) => AlterarPermissoesCampos();

            chkMostrarSenhaRede.CheckedChanged += (_, __) => AlterarPermissoesCampos();

            chkMostrarSenhaWIFI.CheckedChanged += (_, __) => AlterarPermissoesCampos();

            // Only radWIFI is hooked. Both radio buttons share groupBox1, so checking Ethernet
            // unchecks Wifi and still raises this event.
            radWIFI.CheckedChanged += (_, __) => AlterarPermissoesCampos();
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            // Validar returns true when errors were found, so saving only proceeds when it returns
            // false.
            if (!Validar())
            {
                var resultado = SalvarConfiguracao();
                if (!resultado.Sucesso)
                {
                    MessageBox.Show($"Falha ao configurar rede. Erro: {resultado.MensagemFalha}", "Atenção",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MessageBox.Show("Rede configurada com sucesso", "Sucesso", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                // Setting DialogResult closes a modal form with OK. After a failed save the form
                // stays open.
                DialogResult = DialogResult.OK;
            }
        }

        private Resultado SalvarConfiguracao()
        {
            // Edits the object read at load time, so any settings this form does not show keep the
            // values the SAT reported.
            configRede.TipoInterface = radWIFI.Checked ? TipoInterface.Wifi : TipoInterface.Ethernet;

            // These casts assume the combo item order added in OnLoad matches the numeric values
            // of the enums, e.g. LAN index 2 becomes (TipoLan)2.
            configRede.TipoLan = (TipoLan)cmbTipoRedeLan.SelectedIndex;
            configRede.LanIp = txtIPSAT.Text;
            configRede.LanMask = txtMascaraSubRede.Text;
            configRede.LanGateway = txtGateway.Text;
            configRede.LanDNS1 = txtDNS1.Text;
            configRede.LanDNS2 = txtDNS2.Text;
            configRede.Usuario = txtUsuarioRede.Text;
            configRede.Senha = txtSenhaRede.Text;

            configRede.SSID = txtNomeRedeWIFI.Text;
            configRede.Seguranca = (SegSemFio)cmbTipoSenhaWIFI.SelectedIndex;
            configRede.Codigo = txtSenhaWIFI.Text;

            configRede.Proxy = (TipoProxy)cmbTipoProxy.SelectedIndex;
            configRede.ProxyIp = txtIPServidorProxy.Text;
            // The control has no decimal places, so 8080 stays 8080. The rounding only guards the
            // int conversion.
            configRede.ProxyPorta = (int)Math.Round(numPortaProxy.Value, 0);
            configRede.ProxyUser = txtUsuarioProxy.Text;
            configRede.ProxyPass = txtSenhaProxy.Text;

            return _satService.ConfigurarRede(configRede);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The network configuration comes inside the operational status reply, so a failed
            // query leaves nothing to edit.
            var resultado = _satService.ConsultarStatusOperacional();
            if (!resultado.Sucesso)
            {
                MessageBox.Show(
                    "Não é possível configurar a rede, pois houve falha ao consultar Status do SAT." +
                    $" Detalhes: {resultado.MensagemFalha}", "SAT", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Returning here skips the combo items and configRede, so the form closes without
                // being filled.
                Close();
                return;
            }

            // Items must exist before PreencherFormulario sets SelectedIndex, or that assignment
            // would be out of range.
            cmbTipoRedeLan.Items.Add("DHCP");
            cmbTipoRedeLan.Items.Add("PPPoE");
            cmbTipoRedeLan.Items.Add("IPFIX");

            cmbTipoSenhaWIFI.Items.Add("Sem senha");
            cmbTipoSenhaWIFI.Items.Add("WEP");
            cmbTipoSenhaWIFI.Items.Add("WPA-Personal");
            cmbTipoSenhaWIFI.Items.Add("WPA-Enterprise");

            cmbTipoProxy.Items.Add("Não usa proxy");
            cmbTipoProxy.Items.Add("Proxy com configuração");
            cmbTipoProxy.Items.Add("Proxy transparente");

            PreencherFormulario(resultado);

            // Setting SelectedIndex and Checked while filling already raises the handlers. This
            // final call makes sure the field states match the loaded values even when nothing
            // changed.
            AlterarPermissoesCampos();
        }

        private void PreencherFormulario(Resultado<SatResposta> result)
        {
            // Assumes the reply is a StatusOperacionalResposta. Any other type would make the cast
            // yield null and throw here.
            configRede = (result.Resposta as StatusOperacionalResposta).ConfigRede;
            radEthernet.Checked = configRede.TipoInterface == TipoInterface.Ethernet;
            radWIFI.Checked = configRede.TipoInterface == TipoInterface.Wifi;

            cmbTipoRedeLan.SelectedIndex = (int)configRede.TipoLan;
            txtIPSAT.Text = configRede.LanIp;
            txtMascaraSubRede.Text = configRede.LanMask;
            txtGateway.Text = configRede.LanGateway;
            txtDNS1.Text = configRede.LanDNS1;
            txtDNS2.Text = configRede.LanDNS2;
            txtUsuarioRede.Text = configRede.Usuario;
            txtSenhaRede.Text = configRede.Senha;

            txtNomeRedeWIFI.Text = configRede.SSID;
            cmbTipoSenhaWIFI.SelectedIndex = (int)configRede.Seguranca;

            cmbTipoProxy.SelectedIndex = (int)configRede.Proxy;
            txtIPServidorProxy.Text = configRede.ProxyIp;
            numPortaProxy.Value = configRede.ProxyPorta;
            txtUsuarioProxy.Text = configRede.ProxyUser;
            txtSenhaProxy.Text = configRede.ProxyPass;
        }

        /// <summary>
        /// Index 0 of each combo means "off": DHCP, no Wifi password, no proxy. At index 0 the
        /// dependent fields are disabled.
        /// </summary>
        private void AlterarPermissoesCampos()
        {
            // Disabling the group box also disables every Wifi control inside it.
            grpWifi.Enabled = radWIFI.Checked;

            txtIPServidorProxy.Enabled = cmbTipoProxy.SelectedIndex != 0;
            numPortaProxy.Enabled = cmbTipoProxy.SelectedIndex != 0;
            txtUsuarioProxy.Enabled = cmbTipoProxy.SelectedIndex != 0;
            txtSenhaProxy.Enabled = cmbTipoProxy.SelectedIndex != 0;
            chkMostrarSenhaProxy.Enabled = cmbTipoProxy.SelectedIndex != 0;

            txtIPSAT.Enabled = cmbTipoRedeLan.SelectedIndex != 0;
            txtMascaraSubRede.Enabled = cmbTipoRedeLan.SelectedIndex != 0;
            txtGateway.Enabled = cmbTipoRedeLan.SelectedIndex != 0;
            txtDNS1.Enabled = cmbTipoRedeLan.SelectedIndex != 0;
            txtDNS2.Enabled = cmbTipoRedeLan.SelectedIndex != 0;
            txtUsuarioRede.Enabled = cmbTipoRedeLan.SelectedIndex != 0;
            txtSenhaRede.Enabled = cmbTipoRedeLan.SelectedIndex != 0;
            chkMostrarSenhaRede.Enabled = cmbTipoRedeLan.SelectedIndex != 0;

            txtSenhaWIFI.Enabled = cmbTipoSenhaWIFI.SelectedIndex != 0;
            chkMostrarSenhaWIFI.Enabled = cmbTipoSenhaWIFI.SelectedIndex != 0;

            // A PasswordChar of zero shows the text in plain form. '*' masks it.
            txtSenhaRede.PasswordChar = chkMostrarSenhaRede.Checked ? Convert.ToChar(0) : '*';
            txtSenhaWIFI.PasswordChar = chkMostrarSenhaWIFI.Checked ? Convert.ToChar(0) : '*';
            txtSenhaProxy.PasswordChar = chkMostrarSenhaProxy.Checked ? Convert.ToChar(0) : '*';
        }

        /// <summary>
        /// Shows all messages together, one per line, and returns true when at least one exists.
        /// </summary>
        private bool Validar()
        {
            var erros = ValidarCampos();
            // ValidarCampos is lazy. Any() only runs it until the first message. The Join below
            // enumerates it again in full.
            var possuiErros = erros.Any();

            if (possuiErros)
                MessageBox.Show(string.Join("\r\n", erros), "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return possuiErros;
        }

        /// <summary>
        /// Fields are enabled for any non-zero choice, but only Proxy index 1 and LAN index 2 get
        /// address checks. The other non-zero choices pass without validation.
        /// </summary>
        private IEnumerable<string> ValidarCampos()
        {
            if (radWIFI.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtNomeRedeWIFI.Text))
                    yield return "Informe o nome da rede Wifi";

                if (cmbTipoSenhaWIFI.SelectedIndex != 0 && string.IsNullOrWhiteSpace(txtSenhaWIFI.Text))
                    yield return "Informe a senha da rede Wifi";
            }

            // The port must be above zero. The control's minimum is zero, so 0 is the case
            // rejected here.
            if (cmbTipoProxy.SelectedIndex == 1)
            {
                if (!ValidarIPv4(txtIPServidorProxy.Text))
                    yield return "Informe um endereço IP válido para o servidor proxy";

                if (numPortaProxy.Value <= 0)
                    yield return "Informe uma porta válida para o servidor proxy";
            }

            if (cmbTipoRedeLan.SelectedIndex == 2)
            {
                if (!ValidarIPv4(txtIPSAT.Text))
                    yield return "Informe um endereço IP válido para o SAT";

                if (!ValidarIPv4(txtMascaraSubRede.Text))
                    yield return "Informe uma máscara de sub-rede válida";

                if (!ValidarIPv4(txtGateway.Text))
                    yield return "Informe um endereço IP válido para o gateway da rede";
            }
        }

        private bool ValidarIPv4(string ipString)
        {
            if (string.IsNullOrWhiteSpace(ipString))
                return false;

            var splitValues = ipString.Split('.');
            if (splitValues.Length != 4)
                return false;

            return splitValues.All(r => byte.TryParse(r, out _));
        }
    }
}
