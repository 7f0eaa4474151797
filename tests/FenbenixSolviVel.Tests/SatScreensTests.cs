/*
 * UI tests for the SAT screens. Each test builds a form through the shared SatFormInitializer,
 * drives its controls by name, and checks the messages returned by Clicar or by Ui.Abrir. It then
 * reopens the form, reads back through Sat.Service(), or queries the database to confirm the
 * values were saved. Tests that need a device call Sat.Configurar before opening any form. Tests
 * that need receipts use Sat.Vender.
 */
using ACBr.Net.Sat;
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO;
using Fenbenix.SolviVel.SAT;
using Fenbenix.SolviVel.SAT.Extensions;
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fenbenix.SolviVel.Tests
{
    public class SatScreensTests
    {
        /// <summary>
        /// Every test takes its forms from the same Instance, so forms are created by one shared
        /// initializer rather than a new one per test.
        /// </summary>
        private static SatFormInitializer Telas => SatFormInitializer.Instance;

        [Fact]
        public void NetworkScreenEnablesValidatesAndSavesToTheDevice()
        {
            // Configures the device first, so the network form can open with no messages and a
            // save can later be read back from the device status.
            Sat.Configurar();
            using (var form = Telas.GetNetworkForm())
            {
                Assert.Empty(Ui.Abrir(form));
                var ip = form.Controle<TextBox>("txtIPSAT");
                // On cmbTipoRedeLan, index 0 disables the IP box and index 2 enables it. The saved
                // value is checked again after reopening the form.
                form.Controle<ComboBox>("cmbTipoRedeLan").SelectedIndex = 0;
                Assert.False(ip.Enabled);
                form.Controle<ComboBox>("cmbTipoRedeLan").SelectedIndex = 2;
                Assert.True(ip.Enabled);
                form.Controle<CheckBox>("chkMostrarSenhaRede").Checked = true;
                // A PasswordChar of '\0' means the text is shown in clear once "show password" is
                // checked.
                Assert.Equal('\0', form.Controle<TextBox>("txtSenhaRede").PasswordChar);
                ip.Text = "";
                form.Controle<TextBox>("txtMascaraSubRede").Text = "255.255.255.0";
                form.Controle<TextBox>("txtGateway").Text = "192.0.2.1";

                // The IP box is left empty while the mask and gateway are filled, so the only
                // expected refusal is the IP message.
                Assert.Equal(new[] { "Informe um endereço IP válido para o SAT" }, form.Clicar("btnSave"));
                ip.Text = "192.0.2.50";
                form.Controle<RadioButton>("radWIFI").Checked = true;
                form.Controle<TextBox>("txtNomeRedeWIFI").Text = "Pizzaria";
                form.Controle<ComboBox>("cmbTipoSenhaWIFI").SelectedIndex = 2;
                form.Controle<TextBox>("txtSenhaWIFI").Text = "senha-wifi";
                Assert.Equal(new[] { "Rede configurada com sucesso" }, form.Clicar("btnSave"));
            }
            // Reads the configuration back from the device's operational status, not from the
            // form. This proves the Wi-Fi name and password reached the device.
            var rede = ((StatusOperacionalResposta)Sat.Service().ConsultarStatusOperacional().Resposta).ConfigRede;
            Assert.Equal(new[] { "Pizzaria", "senha-wifi" }, new[] { rede.SSID, rede.Codigo });
            // A second instance of the form must load the saved LAN type index and IP.
            using (var form = Telas.GetNetworkForm())
            {
                Ui.Abrir(form);
                Assert.Equal(2, form.Controle<ComboBox>("cmbTipoRedeLan").SelectedIndex);
                Assert.Equal("192.0.2.50", form.Controle<TextBox>("txtIPSAT").Text);
            }
        }

        [Fact]
        public void ConfigScreenSavesTheSettingsAndRefusesACashierInUse()
        {
            var organizacao = Database.NewOrganization();
            // Deletes the per-computer JSON config next to the binaries, so the form opens with
            // its defaults: cashier 1 and layout 0.08.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nameof(SatComputerConfig) + ".json"));
            // A row for cashier 5 under a random GUID stands in for another computer, so choosing
            // 5 must be refused.
            Database.Execute("INSERT INTO sat_computador VALUES (@guid, @organizacao, 5)", ("@guid", Guid.NewGuid().ToString()), ("@organizacao", organizacao));
            var dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SatDevice.dll");
            using (var form = Telas.GetConfigForm())
            {
                Ui.Abrir(form);
                Assert.Equal(1, form.Controle<NumericUpDown>("numCaixa").Value);
                Assert.Equal("0.08", form.Controle<ComboBox>("cmbLayout").Text);
                form.Controle<NumericUpDown>("numCaixa").Value = 5;
                // The cashier-in-use check fires before the DLL path and activation code are
                // filled in.
                Assert.Equal(new[] { "O caixa 5 já está em uso por outro computador. Informe outro número de caixa." }, form.Clicar("btnSalvar"));

                form.Controle<NumericUpDown>("numCaixa").Value = 2;
                form.Controle<TextBox>("txtDllPath").Text = dll;
                form.Controle<TextBox>("txtCodigoAtivacao").Text = "123456";
                Assert.Equal(new[] { "Configuração salva com sucesso" }, form.Clicar("btnSalvar"));
            }
            using (var form = Telas.GetConfigForm())
            {
                Ui.Abrir(form);
                Assert.Equal(dll, form.Controle<TextBox>("txtDllPath").Text);
                Assert.Equal("123456", form.Controle<TextBox>("txtCodigoAtivacao").Text);
            }
            // After the save, exactly one sat_computador row exists for cashier 2 of this
            // organization.
            Assert.Equal(1, Database.Execute("SELECT COUNT(*) FROM sat_computador WHERE codigo_organizacao = @o AND numero_caixa = 2", ("@o", organizacao)));
        }

        [Fact]
        public void StatusScreenShowsTheDeviceStatusOrItsRefusal()
        {
            Sat.Configurar();
            using (var form = Telas.GetStatusForm())
            {
                Assert.Empty(Ui.Abrir(form));
                // Maps the first column of each status row to its second column, so fields can be
                // looked up by their label.
                var campos = form.Controle<ListView>("lvwStatus").Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text);
                Assert.Equal("900004019", campos["Número de série"]);
                Assert.Equal("CONECTADO", campos["Status da rede"]);
                Assert.Equal("SAT em operação", form.Controle<Label>("lblAlerta").Text);
            }

            // With an empty activation code the device refuses the status query.
            Sat.Configurar(codigoAtivacao: "");
            using (var form = Telas.GetStatusForm())
            {
                // The only message returned on opening carries the device's return code and
                // reason. The form is expected not to be visible afterwards.
                Assert.Equal("Não foi possível consultar o status do SAT. Detalhes: Falha no comandoCódigo de retorno: 10001\r\nErro: 0 - Código de ativação inválido.",
                    Assert.Single(Ui.Abrir(form)));
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void CodeScreenSavesTheSignatureAndRefusesAnEmptyOne()
        {
            Database.NewOrganization();
            using (var form = Telas.GetCodeBoundForm())
            {
                Ui.Abrir(form);
                Assert.Equal(new[] { "Informe o código de vinculação" }, form.Clicar("btnSalvar"));
                form.Controle<TextBox>("txtCodigo").Text = "CODIGO-DE-VINCULACAO";
                Assert.Equal(new[] { "Código de vinculação salvo com sucesso" }, form.Clicar("btnSalvar"));
            }
            using (var form = Telas.GetCodeBoundForm())
            {
                Ui.Abrir(form);
                Assert.Equal("CODIGO-DE-VINCULACAO", form.Controle<TextBox>("txtCodigo").Text);
            }
        }

        [Fact]
        public void ListScreenCancelsTheLastReceiptAndPrintsItsCancellation()
        {
            var config = Sat.Configurar();
            // Stores an AC signature for the organization, because cancelling from the list screen
            // needs one.
            new ConfiguracaoFiscalDAO().SalvarConfiguracaoFiscal(new ConfiguracaoFiscalEmpresa { CodigoOrganizacao = config.OrganizationId, AssinaturaAC_SAT = "ASSINATURA" });
            Sat.Vender(config);
            var ultimo = Sat.Vender(config);
            using (var form = Telas.GetListForm())
            {
                Ui.Abrir(form);
                var grade = form.Controle<DataGridView>("dgvCupons");
                Assert.Equal(2, grade.Rows.Count);
                // Row 1 is the second sale; the confirmation message names ultimo's receipt
                // number.
                grade.CurrentCell = grade.Rows[1].Cells[0];

                // Clicar returns both the confirmation prompt and the success message, in that
                // order.
                Assert.Equal(new[] { $"Deseja cancelar o cupom {ultimo.NumeroCupom}?", "Cupom cancelado com sucesso" }, form.Clicar("btnCancelar"));
                // The row is selected again before its situation cell is read.
                grade.CurrentCell = grade.Rows[1].Cells[0];
                Assert.Equal("Cancelado", grade.Rows[1].Cells["dgcSituacao"].FormattedValue);
                form.Clicar("btnImprimirCancelamento");
                // Prints the cancellation of the last receipt to the "padrao" printer, identified
                // by its access key.
                Assert.True(Sat.Impresso("padrao", "Chave do cupom cancelado: " + ultimo.ChaveCFe));

                // Sets both start and end to one month ago. No sale falls in that range, so the
                // search must empty the grid.
                form.Controle<DateTimePicker>("dtpInicio").Value = form.Controle<DateTimePicker>("dtpFim").Value = DateTime.Today.AddMonths(-1);
                form.Clicar("btnPesquisar");
                Assert.Equal(0, grade.Rows.Count);
            }
        }

        [Fact]
        public void PrintScreenPrintsAReceiptByNumber()
        {
            var cupom = Sat.Vender(Sat.Configurar());
            using (var form = Telas.GetPrintForm())
            {
                Ui.Abrir(form);
                form.Controle<NumericUpDown>("numNumeroCupom").Value = cupom.NumeroCupom;
                form.Clicar("btnImprimir");
                Assert.True(Sat.Impresso("padrao", "Chave: " + cupom.ChaveCFe));

                // A receipt number with no sale behind it gives a "not found" message instead of
                // printing.
                form.Controle<NumericUpDown>("numNumeroCupom").Value = 999999;
                Assert.Equal(new[] { "Cupom 999999 não encontrado" }, form.Clicar("btnImprimir"));
            }
        }

        [Fact]
        public void XmlScreenWritesEachReceiptAndItsCancellation()
        {
            var config = Sat.Configurar();
            var ativo = Sat.Vender(config);
            var cancelado = Sat.Vender(config);
            // Cancels the second sale directly through the service, so the export has one active
            // receipt and one cancellation.
            Assert.True(Sat.Service().CancelarCupom(cancelado, config, "ASSINATURA").Sucesso);
            // A fresh temp folder with a GUID name, so the file count below sees only this export.
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            using (var form = Telas.GetXmlForm())
            {
                Ui.Abrir(form);
                // Without a destination folder, the export is refused before any file is written.
                Assert.Equal(new[] { "Selecione a pasta onde os arquivos serão gravados" }, form.Clicar("btnExportar"));
                form.Controle<TextBox>("txtPasta").Text = pasta;
                // The count of 2 covers both receipts, the cancelled one included.
                Assert.Equal(new[] { $"2 cupom(ns) gravado(s) em {pasta}" }, form.Clicar("btnExportar"));

                // An empty period gives its own message and writes nothing more.
                form.Controle<DateTimePicker>("dtpInicio").Value = form.Controle<DateTimePicker>("dtpFim").Value = DateTime.Today.AddMonths(-1);
                Assert.Equal(new[] { "Nenhum cupom encontrado no período" }, form.Clicar("btnExportar"));
            }
            // Three files: one per sale plus one for the cancellation.
            Assert.Equal(3, Directory.GetFiles(pasta).Length);
            Assert.Equal(ativo.XML.Decompress(), File.ReadAllText(Path.Combine(pasta, ativo.ChaveCFe + ".xml")));
            // The cancellation file name is the receipt key prefixed with "c-". Its content is the
            // decompressed cancellation XML.
            Assert.Equal(cancelado.XMLCancelamento.Decompress(), File.ReadAllText(Path.Combine(pasta, "c-" + cancelado.ChaveCFe + ".xml")));
        }
    }
}
