/*
 * Lists the SAT coupons of this computer's organization issued between two dates. It lets the user
 * cancel an active coupon or print the cancellation of a cancelled one. The settings are read once
 * in OnLoad, which then runs the first search. Every later search, and the refresh after a
 * successful cancel, rebinds the grid to a new list from the DAO. Both actions take the grid's
 * current row, check its status before calling the service, and report a failed result in a
 * warning box.
 */
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Forms
{
    public partial class frmListaCuponsSat : Form
    {
        private SatComputerConfig _config;
        private readonly SatService _satService;
        private readonly SatConfigService _satConfigService;
        private readonly SatCupomXmlDAO _satCupomXmlDAO;
        private readonly ConfiguracaoFiscalDAO _configuracaoFiscalDAO;

        public frmListaCuponsSat(SatService satService, SatConfigService satConfigService, SatCupomXmlDAO satCupomXmlDAO,
            ConfiguracaoFiscalDAO configuracaoFiscalDAO)
        {
            _satService = satService;
            _satConfigService = satConfigService;
            _satCupomXmlDAO = satCupomXmlDAO;
            _configuracaoFiscalDAO = configuracaoFiscalDAO;

            InitializeComponent();

            // Columns are bound through the DataPropertyName set in the designer; without this the
            // grid would also add a column for each property of the list item.
            dgvCupons.AutoGenerateColumns = false;
            btnPesquisar.Click += (_, __) => Pesquisar();
            btnCancelar.Click += OnCancelClicked;
            btnImprimirCancelamento.Click += OnPrintCancellationClicked;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _config = _satConfigService.GetComputerConfig();
            Pesquisar();
        }

        /// <summary>
        /// Null when no row is current or the row is not bound to a SatCupomListItem; the status
        /// checks below then fail and show their warning.
        /// </summary>
        private SatCupomListItem CupomSelecionado => dgvCupons.CurrentRow?.DataBoundItem as SatCupomListItem;

        /// <summary>
        /// The pickers' values are passed as they are, including whatever time of day each holds.
        /// </summary>
        private void Pesquisar() => dgvCupons.DataSource = _satCupomXmlDAO.Listar(_config.OrganizationId, dtpInicio.Value, dtpFim.Value);

        private void OnCancelClicked(object sender, EventArgs e)
        {
            var cupom = CupomSelecionado;
            if (cupom?.Situacao != SituacoesCupomSAT.Ativo)
            {
                MessageBox.Show("Selecione um cupom ativo para cancelar", "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show($"Deseja cancelar o cupom {cupom.NumeroCupom}?", "SAT", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // If no fiscal configuration is found, the signature is null and is still passed to
            // CancelarCupom.
            var assinatura = _configuracaoFiscalDAO.GetConfiguracaoFiscal(_config.OrganizationId)?.AssinaturaAC_SAT;
            var resultado = _satService.CancelarCupom(cupom, _config, assinatura);
            if (!resultado.Sucesso)
            {
                MessageBox.Show(resultado.MensagemFalha, "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            MessageBox.Show("Cupom cancelado com sucesso", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The list is reloaded so the grid shows the data as it stands after the cancellation.
            Pesquisar();
        }

        private void OnPrintCancellationClicked(object sender, EventArgs e)
        {
            var cupom = CupomSelecionado;
            if (cupom?.Situacao != SituacoesCupomSAT.Cancelado)
            {
                MessageBox.Show("Selecione um cupom cancelado para imprimir o cancelamento", "SAT", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            var resultado = _satService.ImprimirCupomCancelamento(cupom);
            if (!resultado.Sucesso)
                MessageBox.Show(resultado.MensagemFalha, "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
