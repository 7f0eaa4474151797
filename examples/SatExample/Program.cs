/*
 * Command-line harness for the SAT module. With "venda" and a JSON file it issues a receipt
 * through Vender. With one screen name it opens that form modally from SatFormInitializer and
 * prints the dialog result. Exit codes are 0 when done, 1 when the receipt is refused and 2 for
 * bad arguments.
 */
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using Fenbenix.SolviVel.FileManager;
using Fenbenix.SolviVel.SAT;
using Fenbenix.SolviVel.SAT.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SatExample
{
    /// <summary>
    /// Does the point-of-sale program's part: opens a SAT screen, or issues a receipt for an order.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // This is checked before the screen table. "venda" without a file falls through to the
            // usage message, because it is not a screen key.
            if (args.Length == 2 && args[0] == "venda")
                return Vender(args[1]);

            var sat = SatFormInitializer.Instance;
            // The values are method groups, so only the form for the chosen key is ever built.
            var telas = new Dictionary<string, Func<Form>>
            {
                ["network"] = sat.GetNetworkForm,
                ["list"] = sat.GetListForm,
                ["code"] = sat.GetCodeBoundForm,
                ["config"] = sat.GetConfigForm,
                ["status"] = sat.GetStatusForm,
                ["print"] = sat.GetPrintForm,
                ["xml"] = sat.GetXmlForm
            };
            if (args.Length != 1 || !telas.ContainsKey(args[0]))
            {
                Console.WriteLine("Uso: SatExample network|list|code|config|status|print|xml, ou SatExample venda <pedido.json>");
                return 2;
            }

            // The using disposes the form after ShowDialog returns, since a form shown modally is
            // not disposed when it closes.
            using (var tela = telas[args[0]]())
                Console.WriteLine(tela.ShowDialog());
            return 0;
        }

        private static int Vender(string arquivo)
        {
            var dados = JsonConvert.DeserializeObject<DadosCupomSAT>(File.ReadAllText(arquivo));
            var configService = new SatConfigService(new SatConfigDAO(), new Manager(), new OrganizationDAO(), new SatFileManager<SatComputerConfig>());
            var satService = new SatService(configService, new SatCupomXmlDAO(), new NotaFiscalIbptDAO());

            var resultado = satService.GerarCupomFiscal(dados);
            if (!resultado.Sucesso)
            {
                Console.WriteLine(resultado.MensagemFalha);
                return 1;
            }
            Console.WriteLine(resultado.Resposta.ChaveCFe);

            // The print choice comes from this computer's SAT config. A failed print only writes
            // its message and still returns 0, as the receipt was already issued.
            var config = configService.GetComputerConfig();
            if (config.Print == SatPrint.AlwaysPrint)
            {
                var impressao = satService.ImprimirCupom(resultado.Resposta, config.PrinterName);
                if (!impressao.Sucesso)
                    Console.WriteLine(impressao.MensagemFalha);
            }
            return 0;
        }
    }
}
