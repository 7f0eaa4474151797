/*
 * Reprints a stored SAT coupon chosen by its number. On Imprimir the number is read from the
 * spinner, the coupon is looked up for this computer's organization, and the record is handed to
 * the print service. A missing coupon or a failed print result is reported in a warning box, and a
 * successful print shows nothing.
 */
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Forms
{
    public partial class frmImpressaoCupomSat : Form
    {
        private readonly SatService _satService;
        private readonly SatConfigService _satConfigService;
        private readonly SatCupomXmlDAO _satCupomXmlDAO;

        public frmImpressaoCupomSat(SatService satService, SatConfigService satConfigService, SatCupomXmlDAO satCupomXmlDAO)
        {
            _satService = satService;
            _satConfigService = satConfigService;
            _satCupomXmlDAO = satCupomXmlDAO;

            InitializeComponent();

            btnImprimir.Click += OnPrintClicked;
        }

        private void OnPrintClicked(object sender, EventArgs e)
        {
            // The spinner allows 0 to 999999 with no decimals, so the int cast cannot overflow.
            var numero = (int)numNumeroCupom.Value;
            // The settings are read again on each click, so the organization used is the one
            // stored at that moment.
            var cupom = _satCupomXmlDAO.ObterPorNumero(_satConfigService.GetComputerConfig().OrganizationId, numero);
            if (cupom == null)
            {
                MessageBox.Show($"Cupom {numero} não encontrado", "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var resultado = _satService.ImprimirCupom(cupom);
            if (!resultado.Sucesso)
                MessageBox.Show(resultado.MensagemFalha, "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
