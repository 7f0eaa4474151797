using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO;
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using Fenbenix.SolviVel.FileManager;
using Fenbenix.SolviVel.SAT.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Fenbenix.SolviVel.Tests
{
    /// <summary>
    /// Joins the SAT services as the point-of-sale program does, on the device stand-in.
    /// </summary>
    internal static class Sat
    {
        public static readonly string Monitor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib", "AcBrMonitorPlus");

        static Sat()
        {
            // A monitor left running by another folder would print there.
            foreach (var monitor in Process.GetProcessesByName("AcBrMonitor"))
                monitor.Kill();
            SpinWait.SpinUntil(() => Process.GetProcessesByName("AcBrMonitor").Length == 0, 5000);
        }

        /// <summary>
        /// A new organization whose computer settings are saved as the configuration screen saves them.
        /// </summary>
        public static SatComputerConfig Configurar(string codigoAtivacao = "123456", SatEnvironment ambiente = SatEnvironment.Homologation,
            SatXmlLayout layout = SatXmlLayout.V008)
        {
            var config = new SatComputerConfig
            {
                ComputerGuid = Guid.NewGuid(),
                CashierNumber = 1,
                DLLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SatDevice.dll"),
                ActivationCode = codigoAtivacao,
                Environment = ambiente,
                XmlLayout = layout,
                PrinterName = "Balcao",
                OrganizationId = Database.NewOrganization()
            };
            ConfigService().UpsertSatComputerConfig(config);
            return config;
        }

        public static SatConfigService ConfigService()
            => new SatConfigService(new SatConfigDAO(), new Manager(), new OrganizationDAO(), new SatFileManager<SatComputerConfig>());

        public static SatService Service() => new SatService(ConfigService(), new SatCupomXmlDAO(), new NotaFiscalIbptDAO());

        /// <summary>
        /// A pizza with an add-on and two sodas with a discount, a discount of 3 and a delivery fee of 8 on the order.
        /// </summary>
        public static DadosCupomSAT Pedido(int organizacao, params (string Nome, decimal Valor)[] pagamentos)
        {
            Database.Execute("INSERT IGNORE INTO ibpt_aliquota VALUES ('19059090', 4.20, 6.00, 18.00), ('22021000', 10.50, 12.00, 18.00)");
            return new DadosCupomSAT
            {
                ConfiguracaoFiscalEmpresa = new ConfiguracaoFiscalEmpresa { CNPJ = "11.222.333/0001-81", InscricaoEstadual = "123.456.789.012.34", AssinaturaAC_SAT = "ASSINATURA-DA-EMPRESA" },
                Pedido = new PedidoCupomFiscal
                {
                    CodigoPedido = 7,
                    CodigoOrganizacao = organizacao,
                    NomeCliente = "Maria Silva",
                    CPF = "529.982.247-25",
                    ValorTotal = 78,
                    Desconto = 3,
                    TaxaEntrega = 8,
                    Itens =
                    {
                        new ItemPedido
                        {
                            CodigoProduto = 10, Nome = "Pizza Calabresa", Obs = "sem cebola", Qtde = 1, ValorTotal = 55,
                            Adicionais = { new ItemPedido { Nome = "Borda de catupiry", CodigoAdicional = 1 } },
                            TributacaoProduto = new TributacaoProduto { NCM = "19059090", CFOP = "5102", CEST = "1706200", OrigemMercadoriaId = "0", ICMSId = "102" }
                        },
                        new ItemPedido
                        {
                            CodigoProduto = 20, Nome = "Refrigerante 2L", Qtde = 2, ValorTotal = 18, Desconto = 2,
                            TributacaoProduto = new TributacaoProduto { NCM = "22021000", CFOP = "5405", CEST = "0300700", OrigemMercadoriaId = "2", ICMSId = "900" }
                        }
                    },
                    Pagamentos = (pagamentos.Length > 0 ? pagamentos : new[] { ("Dinheiro", 50m), ("Cartão de Crédito", 30m) })
                        .Select(p => new Pagamento { Nome = p.Item1, Valor = p.Item2 }).ToList()
                }
            };
        }

        public static SatCupomXml Vender(SatComputerConfig config)
        {
            var resultado = Service().GerarCupomFiscal(Pedido(config.OrganizationId));
            Assert.True(resultado.Sucesso, resultado.MensagemFalha);
            return resultado.Resposta;
        }

        public static XElement InfCFe(SatCupomXml cupom)
            => XElement.Parse(File.ReadAllText(Path.Combine(Monitor, "SAT", cupom.ChaveCFe + ".xml"))).Element("infCFe");

        /// <summary>
        /// The monitor writes on its own, after the command is sent: waits up to 5 s for the text.
        /// </summary>
        public static bool Impresso(string impressora, string texto)
        {
            var arquivo = Path.Combine(Monitor, impressora + ".txt");
            return SpinWait.SpinUntil(() => File.Exists(arquivo) && File.ReadAllText(arquivo).Contains(texto), 5000);
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Runs acao while a timer answers every message box and common dialog with its default
        /// button; returns the texts of the boxes.
        /// </summary>
        public static List<string> Responder(Action acao)
        {
            var textos = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (_, __) =>
                {
                    foreach (var dialogo in Application.OpenForms.Cast<Form>().Where(f => f.GetType().IsNested).ToList())
                    {
                        textos.Add((string)dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialogo) ?? dialogo.Text);
                        ((Button)dialogo.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                acao();
            }
            return textos;
        }

        /// <summary>
        /// Shows the form as the example does and runs its OnLoad; returns the texts of the boxes it showed.
        /// </summary>
        public static List<string> Abrir(Form form) => Responder(() =>
        {
            form.Show();
            Application.DoEvents();
        });

        public static T Controle<T>(this Form form, string nome) where T : Control => (T)form.Controls.Find(nome, true).Single();

        public static List<string> Clicar(this Form form, string botao) => Responder(form.Controle<Button>(botao).PerformClick);
    }
}
