/*
 * Exports the SAT receipts of a date range as XML files into a folder the user picks. The folder
 * button only fills txtPasta. The export button reads txtPasta, both date pickers and this
 * computer's organization from the config service, queries the DAO, and writes one file per
 * receipt plus one per cancellation.
 */
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.SAT.Extensions;
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.IO;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Forms
{
    public partial class frmXmlCuponsFiscaisSAT : Form
    {
        private readonly SatConfigService _satConfigService;
        private readonly SatCupomXmlDAO _satCupomXmlDAO;

        public frmXmlCuponsFiscaisSAT(SatConfigService satConfigService, SatCupomXmlDAO satCupomXmlDAO)
        {
            _satConfigService = satConfigService;
            _satCupomXmlDAO = satCupomXmlDAO;

            InitializeComponent();

            // The handlers are attached after InitializeComponent because the buttons do not exist
            // before it creates them.
            btnSelecionarPasta.Click += OnSelectFolderClicked;
            btnExportar.Click += OnExportClicked;
        }

        private void OnSelectFolderClicked(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtPasta.Text = dialog.SelectedPath;
            }
        }

        private void OnExportClicked(object sender, EventArgs e)
        {
            // An empty path also fails Directory.Exists, so no query runs until a real folder is
            // chosen.
            if (!Directory.Exists(txtPasta.Text))
            {
                MessageBox.Show("Selecione a pasta onde os arquivos serão gravados", "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var cupons = _satCupomXmlDAO.Listar(_satConfigService.GetComputerConfig().OrganizationId, dtpInicio.Value, dtpFim.Value);
            if (cupons.Count == 0)
            {
                MessageBox.Show("Nenhum cupom encontrado no período", "SAT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (var cupom in cupons)
            {
                // With key K a receipt gives K.xml, and a cancelled one also gives c-K.xml. Files
                // of the same name are overwritten, and a failed write throws out of the loop with
                // the earlier files already written.
                File.WriteAllText(Path.Combine(txtPasta.Text, cupom.ChaveCFe + ".xml"), cupom.XML.Decompress());
                // The cancellation takes the "c-" prefix that SatService gives its file.
                if (cupom.XMLCancelamento != null)
                    File.WriteAllText(Path.Combine(txtPasta.Text, "c-" + cupom.ChaveCFe + ".xml"), cupom.XMLCancelamento.Decompress());
            }

            MessageBox.Show($"{cupons.Count} cupom(ns) gravado(s) em {txtPasta.Text}", "Sucesso", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }
}
