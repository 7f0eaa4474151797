/*
 * Shows the SAT device's operational status when the form loads. The service is queried once. On
 * failure an error box is shown and the form closes. On success an icon, a status line and a
 * two-column list of the reported fields are shown. The response is cast to
 * StatusOperacionalResposta, so the service must return that type in Resposta for this call.
 */
using ACBr.Net.Sat;
using Fenbenix.SolviVel.SAT.Properties;
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Forms
{
    public partial class frmStatus : Form
    {
        private readonly SatService _satService;

        public frmStatus(SatService satService)
        {
            _satService = satService;

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var resultado = _satService.ConsultarStatusOperacional();
            if (!resultado.Sucesso)
            {
                MessageBox.Show($"Não foi possível consultar o status do SAT. Detalhes: {resultado.MensagemFalha}", "SAT",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The return stops the code below from reading the response of a failed query.
                Close();
                return;
            }

            // A successful reply can still carry an alert or a message from Sefaz in MensagemFalha.
            var alerta = !string.IsNullOrWhiteSpace(resultado.MensagemFalha);
            // With a message present the warning icon is shown; otherwise the active icon and a
            // fixed status text are shown.
            picStatus.Image = alerta ? Resources.warning : Resources.active;
            lblAlerta.Text = alerta ? resultado.MensagemFalha : "SAT em operação";

            // A response of any other type throws InvalidCastException here.
            var status = (StatusOperacionalResposta)resultado.Resposta;
            // Each pair is a label and the response field shown beside it; the array order is the
            // row order in the list.
            var campos = new[]
            {
                ("Número de série", status.NumeroSerie),
                ("Tipo de rede LAN", status.TipoLan),
                ("Endereço IP", status.LanIp),
                ("Endereço MAC", status.LanMac),
                ("Máscara de sub-rede", status.LanMask),
                ("Gateway", status.LanGateway),
                ("DNS 1", status.LanDns1),
                ("DNS 2", status.LanDns2),
                ("Status da rede", status.StatusLan),
                ("Nível da bateria", status.NivelBateria),
                ("Memória total", status.MemoriaTotal),
                ("Memória usada", status.MemoriaUsada),
                ("Data e hora", status.DataHoraAtual),
                ("Versão do software básico", status.VersaoSoftwareBasico),
                ("Versão do layout", status.VersaoLayout),
                ("Último CF-e emitido", status.UltimoCFe),
                ("Primeiro CF-e em memória", status.ListaInicial),
                ("Último CF-e em memória", status.ListaFinal),
                ("Data e hora do último CF-e", status.DataHoraCFe),
                ("Última comunicação com a Sefaz", status.DataHoraUltimaComunicacao),
                ("Emissão do certificado", status.CertificadoEmissao),
                ("Vencimento do certificado", status.CertificadoVencimento),
                ("Estado de operação", status.EstadoOperacao)
            };
            foreach (var (campo, valor) in campos)
                lvwStatus.Items.Add(new ListViewItem(new[] { campo, valor }));
        }
    }
}
