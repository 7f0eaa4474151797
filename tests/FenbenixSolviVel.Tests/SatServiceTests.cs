/*
 * Tests the SAT service end to end. It issues receipts and checks the key, the stored row, and the
 * fields of the generated infCFe XML. It also checks printing through the monitor, refusals
 * returned by the device, cancellation, payment codes and the layout-dependent fields.
 * Sat.Configurar prepares the device and the organization, and Sat.Pedido builds the order.
 * Sat.InfCFe extracts the infCFe element from a receipt for the XML checks.
 */
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using Fenbenix.SolviVel.SAT.Extensions;
using Fenbenix.SolviVel.SAT.Services;
using System.IO;
using System.Linq;
using Xunit;

namespace Fenbenix.SolviVel.Tests
{
    public class SatServiceTests
    {
        [Fact]
        public void SaleGivesKeyStoredReceiptXmlAndPrintedExtract()
        {
            var config = Sat.Configurar();

            var cupom = Sat.Vender(config);

            // A CF-e access key is 44 decimal digits.
            Assert.Matches("^[0-9]{44}$", cupom.ChaveCFe);
            var salvo = new SatCupomXmlDAO().ObterPorNumero(config.OrganizationId, cupom.NumeroCupom);
            Assert.Equal(cupom.ChaveCFe, salvo.ChaveCFe);
            // The stored row must agree with the XML total of 78.00 checked below.
            Assert.Equal(78m, salvo.ValorTotal);
            var inf = Sat.InfCFe(cupom);
            Assert.Equal(new[] { "Pizza Calabresa", "Refrigerante 2L" }, inf.Elements("det").Select(d => (string)d.Element("prod").Element("xProd")));
            // The first item's infAdProd joins the item note and its extra with " / ".
            Assert.Equal("sem cebola / Borda de catupiry", (string)inf.Element("det").Element("infAdProd"));
            // Per-item tax values under law 12741. The total vCFeLei12741 below is their sum:
            // 12.21 + 5.40 = 17.61.
            Assert.Equal(new[] { "12.21", "5.40" }, inf.Elements("det").Select(d => (string)d.Element("imposto").Element("vItem12741")));
            Assert.Equal("900", (string)inf.Elements("det").Last().Element("imposto").Element("ICMS").Element("ICMSSN900").Element("CSOSN"));
            Assert.Equal("52998224725", (string)inf.Element("dest").Element("CPF"));
            Assert.Equal("78.00", (string)inf.Element("total").Element("vCFe"));
            Assert.Equal("17.61", (string)inf.Element("total").Element("vCFeLei12741"));

            Assert.True(Sat.Service().ImprimirCupom(cupom, "Balcao").Sucesso);
            // The printed extract must show the second item's quantity, unit price, discount and
            // line total, then the surcharge on the subtotal and the final total.
            Assert.True(Sat.Impresso("Balcao", "Refrigerante 2L 2.0000 x 10.00 = 18.00\n   desconto 2.00\nAcrescimo sobre subtotal: 5.00\nTOTAL R$ 78.00"));
            Assert.True(Sat.Impresso("Balcao", "Chave: " + cupom.ChaveCFe));
            // Sends the print command directly with a path to a file that does not exist. The
            // monitor's refusal must come back as a failure with the command name in the message.
            var semArquivo = AcBrMonitorPlus.Instance.EnviarComando("SAT_ImprimirExtratoVenda", Path.Combine(Sat.Monitor, "SAT", "inexistente.xml"), "Balcao");
            Assert.False(semArquivo.Sucesso);
            Assert.StartsWith("O AcBrMonitorPlus recusou o comando SAT_ImprimirExtratoVenda. ERRO: ", semArquivo.MensagemFalha);

            var semTributacao = Sat.Pedido(config.OrganizationId);
            // Clears the second item's tax data. Its 12741 value then becomes 0.00 and its product
            // element has no NCM, while the first item keeps 12.21.
            semTributacao.Pedido.Itens[1].TributacaoProduto = null;
            inf = Sat.InfCFe(Sat.Service().GerarCupomFiscal(semTributacao).Resposta);
            Assert.Equal(new[] { "12.21", "0.00" }, inf.Elements("det").Select(d => (string)d.Element("imposto").Element("vItem12741")));
            Assert.Null(inf.Elements("det").Last().Element("prod").Element("NCM"));
        }

        [Fact]
        public void EmptyActivationCodeGivesTheDeviceRefusal()
        {
            // An empty activation code makes the device refuse the sale.
            var config = Sat.Configurar(codigoAtivacao: "");

            var resultado = Sat.Service().GerarCupomFiscal(Sat.Pedido(config.OrganizationId));

            Assert.False(resultado.Sucesso);
            Assert.Equal(TiposFalha.FalhaRetornadaPeloSAT, resultado.TipoFalha);
            // The failure message is the device's return code and reason, and the type marks it as
            // returned by the SAT.
            Assert.Equal("Falha no comandoCódigo de retorno: 6001\r\nMotivo: 1001 - Código de ativação inválido.", resultado.MensagemFalha);
            // A refused sale stores no receipt for today.
            Assert.Empty(new SatCupomXmlDAO().Listar(config.OrganizationId, System.DateTime.Today, System.DateTime.Today));
        }

        [Fact]
        public void OnlyTheLastSaleCanBeCancelled()
        {
            var config = Sat.Configurar();
            var primeiro = Sat.Vender(config);
            var ultimo = Sat.Vender(config);
            var service = Sat.Service();

            // The first sale is not the last one, so the device refuses its cancellation with
            // return code 7007. Cancelling the last sale succeeds.
            var recusa = service.CancelarCupom(primeiro, config, "ASSINATURA");
            var cancelamento = service.CancelarCupom(ultimo, config, "ASSINATURA");

            Assert.False(recusa.Sucesso);
            Assert.StartsWith("Não foi possível cancelar o cupom.\r\n\r\nFalha no comandoCódigo de retorno: 7007\r\nMotivo: 1007", recusa.MensagemFalha);
            Assert.True(cancelamento.Sucesso, cancelamento.MensagemFalha);
            var cupons = new SatCupomXmlDAO().Listar(config.OrganizationId, System.DateTime.Today, System.DateTime.Today);
            // Listing keeps issue order, so the cancelled receipt comes last.
            Assert.Equal(new[] { "Ativo", "Cancelado" }, cupons.Select(c => c.Situacao.ToString()));
            // The cancellation XML refers to the cancelled receipt as chCanc "CFe" plus its key.
            Assert.Contains("chCanc=\"CFe" + ultimo.ChaveCFe + "\"", cupons.Last().XMLCancelamento.Decompress());
        }

        [Fact]
        public void PaymentNamesAndNetOfFeesAndDiscountGoIntoTheSale()
        {
            var config = Sat.Configurar();
            // The payment names vary in case, accents and hyphens. Each one must still map to its
            // code, in order: cash 01, debit 04, credit 03, meal voucher 10, food voucher 11, and
            // 99 for Pix.
            var dados = Sat.Pedido(config.OrganizationId, ("dinheiro", 10), ("Cartão Débito", 10), ("CRÉDITO", 10), ("Vale Alimentação", 10),
                ("Vale-Refeição", 10), ("Pix", 30));
            dados.Pedido.Desconto = 12;

            var inf = Sat.InfCFe(Sat.Service().GerarCupomFiscal(dados).Resposta);

            Assert.Equal(new[] { "01", "04", "03", "10", "11", "99" }, inf.Element("pgto").Elements("MP").Select(m => (string)m.Element("cMP")));
            // The order discount of 12 shows up as a subtotal discount of 4.00, with a receipt
            // total of 69.00.
            Assert.Equal("4.00", (string)inf.Element("total").Element("DescAcrEntr").Element("vDescSubtot"));
            Assert.Equal("69.00", (string)inf.Element("total").Element("vCFe"));
        }

        [Theory]
        [InlineData(SatXmlLayout.V006, "0.07", "12345678901234", null)]
        [InlineData(SatXmlLayout.V007, "0.08", "123456789012", "1706200")]
        [InlineData(SatXmlLayout.V008, "0.08", "12345678901234", "1706200")]
        public void LayoutSetsVersionStateRegistrationAndCest(SatXmlLayout layout, string versao, string ie, string cest)
        {
            // Production environment, so the emitter's CNPJ, IE and AC signature come from the
            // organization data checked below.
            var config = Sat.Configurar(ambiente: SatEnvironment.Production, layout: layout);

            var inf = Sat.InfCFe(Sat.Service().GerarCupomFiscal(Sat.Pedido(config.OrganizationId)).Resposta);

            Assert.Equal(versao, (string)inf.Attribute("versaoDadosEnt"));
            // The expected IE length differs by layout: 14 digits for V006 and V008, 12 for V007.
            Assert.Equal(ie, (string)inf.Element("emit").Element("IE"));
            Assert.Equal("11222333000181", (string)inf.Element("emit").Element("CNPJ"));
            Assert.Equal("ASSINATURA-DA-EMPRESA", (string)inf.Element("ide").Element("signAC"));
            var prod = inf.Element("det").Element("prod");
            Assert.Equal(cest, (string)prod.Element("CEST"));
            // When the layout has no CEST element (V006), the same code 1706200 is expected in
            // obsFiscoDet/xTextoDet instead.
            Assert.Equal(cest == null ? "1706200" : null, (string)prod.Element("obsFiscoDet")?.Element("xTextoDet"));
        }
    }
}
