/*
 * Drives a SAT fiscal device through ACBrSat: the constructor builds and activates it from the
 * computer configuration, GerarCupomFiscal fills a CFe from an order, sends it, stores the
 * compressed XML and writes a copy to disk, and CancelarCupom builds a cancellation XML and
 * records the result. Each sale, cancellation and status call sets _comandoSATEmExecucao before
 * the device call and resets it afterwards, because AvaliarRetornoSAT and ValidarSucessoComandoSAT
 * read it. The session number captured from the device event is shared state used to match
 * responses and to re-query a lost one. Printing writes XML files and hands them to
 * AcBrMonitorPlus.
 */
using ACBr.Net.Core.Extensions;
using ACBr.Net.DFe.Core.Common;
using ACBr.Net.Sat;
using ACBr.Net.Sat.Events;
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO;
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using Fenbenix.SolviVel.FileManager;
using Fenbenix.SolviVel.SAT.Extensions;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.SAT.Services
{
    public class SatService
    {
        /// <summary>
        /// Folder where sale and cancellation XML files are written for printing, resolved under
        /// the application base directory.
        /// </summary>
        private static readonly string SAT_XML_FOLDER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib/AcBrMonitorPlus/SAT");
        /// <summary>
        /// Command in flight. The validation methods read it to choose the expected field counts
        /// and the failure label, so it must be set before a device call and reset to Nenhum
        /// afterwards.
        /// </summary>
        private ComandosSAT _comandoSATEmExecucao = ComandosSAT.Nenhum;
        /// <summary>
        /// Last session number raised by the device's OnGetNumeroSessao event. Zero means none has
        /// been seen yet, which turns off session matching and the recovery query in
        /// AvaliarRetornoSAT.
        /// </summary>
        private int _numeroSessaoSAT = 0;
        /// <summary>
        /// Created only when a DLL path is configured.
        /// </summary>
        private ACBrSat acbrSat;
        private readonly SatConfigService _satConfigService;
        private readonly SatCupomXmlDAO _satCupomService;
        private readonly NotaFiscalIbptDAO _ibptService;
        public SatService(SatConfigService satConfigService, SatCupomXmlDAO satCupomService, NotaFiscalIbptDAO ibptService)
        {
            this._satConfigService = satConfigService;
            this._satCupomService = satCupomService;
            this._ibptService = ibptService;
            SatComputerConfig computerConfig = this._satConfigService.GetComputerConfig();
            ModeloSat modelSAT = computerConfig.CallType == SatCallType.CDeCl ? ModeloSat.Cdecl : ModeloSat.StdCall;
            // Layout V006 sends data-entry version 0.07, and any other layout sends 0.08.
            decimal versaoDadosEnt = computerConfig.XmlLayout == SatXmlLayout.V006 ? 0.07M : 0.08M;
            DFeTipoAmbiente dfeTipoAmbiente = computerConfig.Environment == SatEnvironment.Homologation ? DFeTipoAmbiente.Homologacao : DFeTipoAmbiente.Producao;
            // With no DLL path the constructor stops here, leaving acbrSat unset and the device
            // not activated.
            if (string.IsNullOrWhiteSpace(computerConfig.DLLPath))
                return;
            this.acbrSat = new ACBrSat()
            {
                Modelo = modelSAT,
                PathDll = computerConfig.DLLPath,
                Encoding = Encoding.UTF8,
                CodigoAtivacao = computerConfig.ActivationCode
            };
            this.acbrSat.Configuracoes.IdeTpAmb = dfeTipoAmbiente;
            this.acbrSat.Configuracoes.InfCFeVersaoDadosEnt = versaoDadosEnt;
            // The handler is attached before Ativar so that session numbers raised by later
            // commands are captured.
            this.acbrSat.OnGetNumeroSessao += this.AcbrSat_OnGetNumeroSessao;
            this.acbrSat.Ativar();
        }

        public Resultado ImprimirCupom(SatCupomXml cupom)
        {
            // The stored XML is compressed. It is decompressed and written under the CFe key, and
            // an existing file with that name is reused.
            string xmlPath = this.CreateXmlFile(cupom.ChaveCFe + ".xml", cupom.XML.Decompress());
            using (PrintDialog printDialog = this.GetPrintDialog())
            {
                // Backing out of the printer choice counts as success, so the caller shows no
                // error.
                if (printDialog.ShowDialog() == DialogResult.Cancel)
                    return Resultado.Ok();
                string printerName = printDialog.PrinterSettings.PrinterName;
                // Printing is delegated to AcBrMonitorPlus with the file path and the chosen
                // printer name.
                return AcBrMonitorPlus.Instance.EnviarComando("SAT_ImprimirExtratoVenda", xmlPath, printerName);
            }
        }

        /// <summary>
        /// Same as the dialog overload, for a printer name that is already known.
        /// </summary>
        public Resultado ImprimirCupom(SatCupomXml cupom, string printerName)
        {
            string xmlPath = this.CreateXmlFile(cupom.ChaveCFe + ".xml", cupom.XML.Decompress());
            return AcBrMonitorPlus.Instance.EnviarComando("SAT_ImprimirExtratoVenda", xmlPath, printerName);
        }

        public Resultado ImprimirCupomCancelamento(SatCupomListItem cupom)
        {
            string xmlVendaPath = this.CreateXmlFile(cupom.ChaveCFe + ".xml", cupom.XML.Decompress());
            // The cancellation file takes a c- prefix so it doesn't collide with the sale file of
            // the same key.
            string xmlCancelamentoPath = this.CreateXmlFile("c-" + cupom.ChaveCFe + ".xml", cupom.XMLCancelamento.Decompress());
            using (PrintDialog printDialog = this.GetPrintDialog())
            {
                if (printDialog.ShowDialog() == DialogResult.Cancel)
                    return Resultado.Ok();
                string printerName = printDialog.PrinterSettings.PrinterName;
                return AcBrMonitorPlus.Instance.EnviarComando("SAT_ImprimirExtratoCancelamento", xmlVendaPath, xmlCancelamentoPath, printerName);
            }
        }

        private PrintDialog GetPrintDialog() => new PrintDialog() { UseEXDialog = true };

        private string CreateXmlFile(string fileName, string content)
        {
            string filePath = Path.Combine(SAT_XML_FOLDER, fileName);
            // Content is written only the first time a name is used, so a later, different XML
            // under the same key keeps the old file.
            if (!File.Exists(filePath))
                File.WriteAllText(filePath, content, Encoding.UTF8);
            return filePath;
        }

        private void AcbrSat_OnGetNumeroSessao(object sender, NumeroSessaoEventArgs e) => this._numeroSessaoSAT = e.Sessao;

        public Resultado ConfigurarRede(SatRede configRede)
        {
            // The command state is not set here, so validation sees the current value, normally
            // Nenhum, and checks no field count.
            SatResposta satResposta = this.acbrSat.ConfigurarInterfaceDeRede(configRede);
            return this.AvaliarRetornoSAT(satResposta);
        }

        public Resultado<SatCupomXml> GerarCupomFiscal(DadosCupomSAT dadosCupom)
        {
            SatComputerConfig computerConfig = this._satConfigService.GetComputerConfig();
            CFe cfe = this.PreencherDadosCFe(computerConfig, dadosCupom);
            // Venda makes validation require 6 or 12 return fields and label a failure as Motivo.
            this._comandoSATEmExecucao = ComandosSAT.Venda;
            VendaSatResposta vendaSatResposta = this.acbrSat.EnviarDadosVenda(cfe);
            Resultado<SatResposta> resultado = this.AvaliarRetornoSAT(vendaSatResposta);
            // Reset right after evaluation so later calls are not judged as a sale.
            this._comandoSATEmExecucao = ComandosSAT.Nenhum;
            if (!resultado.Sucesso)
                return Resultado<SatCupomXml>.Falha(resultado.MensagemFalha, resultado.TipoFalha, null);
            // The configuration is read again for the environment stored with the coupon.
            SatComputerConfig configAtual = this._satConfigService.GetComputerConfig();
            SatCupomXml satCupomXml = this.SalvarCupomXml(dadosCupom.Pedido, configAtual, vendaSatResposta.Venda);
            // Unlike CreateXmlFile, this overwrites any file already saved under the key.
            File.WriteAllText(Path.Combine(SAT_XML_FOLDER, satCupomXml.ChaveCFe + ".xml"), satCupomXml.XML.Decompress());
            return Resultado<SatCupomXml>.Ok(satCupomXml);
        }

        public Resultado CancelarCupom(SatCupomXml cupom, SatComputerConfig config, string codAssinatura)
        {
            // The request is built as text: chCanc is CFe plus the stored key, and the cashier
            // number is padded to three digits, so 7 becomes 007.
            string xmlCancelamento = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CFeCanc>  <infCFe chCanc=\"CFe" + cupom.ChaveCFe + "\">      <ide>          <CNPJ>" + this.ObterCnpjDesenvolvedor(config) + "</CNPJ>          <signAC>" + this.ObterCodigoAssinatura(config, codAssinatura) + "</signAC>" + string.Format("          <numeroCaixa>{0:000}</numeroCaixa>", config.CashierNumber) + "      </ide>      <emit></emit>      <dest></dest>      <total></total>  </infCFe></CFeCanc>";
            this._comandoSATEmExecucao = ComandosSAT.Cancelamento;
            // The device receives the key with the same CFe prefix used in chCanc.
            CancelamentoSatResposta satResposta = this.acbrSat.CancelarUltimaVenda("CFe" + cupom.ChaveCFe, xmlCancelamento);
            Resultado<SatResposta> resultado = this.AvaliarRetornoSAT(satResposta);
            this._comandoSATEmExecucao = ComandosSAT.Nenhum;
            // On success the cancellation XML is compressed and stored, with the coupon marked
            // cancelled and stamped with local time. On failure the message gets a prefix that
            // depends on whether the failure was a communication error.
            if (resultado.Sucesso)
            {
                byte[] xmlCompactado = satResposta.Cancelamento.Xml.Compress();
                cupom.Situacao = SituacoesCupomSAT.Cancelado;
                cupom.XMLCancelamento = xmlCompactado;
                cupom.DataCancelamento = DateTime.Now;
                this._satCupomService.UpdateCanceledCupom(cupom);
            }
            else
                resultado.MensagemFalha = resultado.TipoFalha != TiposFalha.ErroComunicacaoSAT ? "Não foi possível cancelar o cupom.\r\n\r\n" + resultado.MensagemFalha : "Erro no cancelamento do cupom.\r\n\r\n" + resultado.MensagemFalha;
            return resultado;
        }

        private SatCupomXml SalvarCupomXml(PedidoCupomFiscal pedido, SatComputerConfig computerConfig, CFe cfe)
        {
            // ChaveCFe drops the first three characters of the CFe Id, which CancelarCupom adds
            // back as CFe. The XML is stored compressed and the coupon starts as Ativo.
            SatCupomXml satCupomXml = new SatCupomXml()
            {
                CodigoPedido = pedido.CodigoPedido,
                CodigoOrganizacao = pedido.CodigoOrganizacao,
                NomeCliente = pedido.NomeCliente,
                CPF = pedido.CPF,
                ValorTotal = pedido.ValorTotal,
                XML = cfe.Xml.Compress(),
                NumeroSerieSAT = cfe.InfCFe.Ide.NSerieSAT,
                ChaveCFe = cfe.InfCFe.Id.Substring(3),
                DataEmissao = cfe.InfCFe.Ide.HEmi,
                NumeroCupom = cfe.InfCFe.Ide.NCFe,
                TipoAmbiente = (int)computerConfig.Environment,
                Situacao = SituacoesCupomSAT.Ativo
            };
            // The record is inserted before the caller writes the XML file.
            this._satCupomService.Insert(satCupomXml);
            return satCupomXml;
        }

        private CFe PreencherDadosCFe(SatComputerConfig config, DadosCupomSAT dadosCupom)
        {
            ConfiguracaoFiscalEmpresa satConfigParams = dadosCupom.ConfiguracaoFiscalEmpresa;
            bool layoutV007 = config.XmlLayout == SatXmlLayout.V007;
            string assinaturaAc = this.ObterCodigoAssinatura(config, satConfigParams.AssinaturaAC_SAT);
            // On the simulator fixed emitter values replace the company CNPJ and state
            // registration. Otherwise the CNPJ is reduced to digits and formatted to 14.
            string cnpjEmitente = config.IsSatSimulator ? "11111111111111" : satConfigParams.CNPJ.NumbersOnly().FormatNumberField(14);
            string inscricaoEstadual = config.IsSatSimulator ? "111111111111" : satConfigParams.InscricaoEstadual;
            // Layout V007 formats the state registration to 12 characters, and any other layout
            // formats it to 14.
            int length = layoutV007 ? 12 : 14;
            string ieFormatada = inscricaoEstadual.NumbersOnly().FormatTextField(length);
            CFe dfeCFe = this.acbrSat.NewCFe();
            dfeCFe.InfCFe.Ide.CNPJ = this.ObterCnpjDesenvolvedor(config);
            dfeCFe.InfCFe.Ide.SignAC = assinaturaAc;
            dfeCFe.InfCFe.Ide.NumeroCaixa = config.CashierNumber;
            dfeCFe.InfCFe.Emit.CNPJ = cnpjEmitente;
            dfeCFe.InfCFe.Emit.IE = ieFormatada;
            dfeCFe.InfCFe.Emit.IndRatISSQN = RatIssqn.Nao;
            // The single CPF field may hold a CPF or a CNPJ. Whichever check passes picks the
            // recipient field, and neither is set when both fail.
            if (dadosCupom.Pedido.CPF.IsCPF(false))
                dfeCFe.InfCFe.Dest.CPF = dadosCupom.Pedido.CPF.FormatNumberField(11);
            else if (dadosCupom.Pedido.CPF.IsCNPJ(false))
                dfeCFe.InfCFe.Dest.CNPJ = dadosCupom.Pedido.CPF.FormatNumberField(14);
            // A name is sent only when HasContent(2) passes, cut to 60 characters.
            if (dadosCupom.Pedido.NomeCliente.HasContent(2))
            {
                dfeCFe.InfCFe.Dest.Nome = dadosCupom.Pedido.NomeCliente.FormatTextField(60);
            }
            // Items are filled first because they return the estimated tax total that the totals
            // group needs.
            decimal impostoEstimado = this.PreencherGrupoDet(dfeCFe, config, dadosCupom.Pedido);
            this.PreencherGrupoTotais(dfeCFe, dadosCupom, impostoEstimado);
            this.PreencherGrupoPagto(dfeCFe, dadosCupom);
            return dfeCFe;
        }

        private string ObterCnpjDesenvolvedor(SatComputerConfig config)
        {
            string configurationSetting = ConfigurationManager.AppSettings["CNPJFenbenix"];
            // The developer CNPJ comes from the CNPJFenbenix app setting, or a fixed number on the
            // simulator.
            return (config.IsSatSimulator ? "22222222222222" : configurationSetting).FormatNumberField(14);
        }

        private string ObterCodigoAssinatura(SatComputerConfig config, string code)
        {
            string configurationSetting = ConfigurationManager.AppSettings["SATSimulatorSignCode"];
            // On the simulator the signature comes from SATSimulatorSignCode. Otherwise the given
            // code is used, formatted to 344 characters.
            return (config.IsSatSimulator ? configurationSetting : code).FormatTextField(344);
        }

        private decimal PreencherGrupoDet(CFe cfe, SatComputerConfig config, PedidoCupomFiscal pedido)
        {
            decimal impostoTotal = 0.0M;
            int numeroItem = 0;
            // Only lines with no add-on code and no parent item are sent as CFe items.
            List<ItemPedido> itens = pedido.Itens.Where(p => p.CodigoAdicional == 0 && p.CodigoItemPai == 0).ToList();
            List<string> ncms = itens.Select(p => p.TributacaoProduto?.NCM).ToList();
            // IBPT rates are loaded once for every NCM in the list, null ones included, and
            // matched per item below.
            IEnumerable<AliquotaIBPT> aliquotas = this._ibptService.ListarAliquotas(ncms);
            foreach (ItemPedido item in itens)
            {
                ++numeroItem;
                CFeDet cfeDet = cfe.InfCFe.Det.AddNew();
                // Items are numbered from 1 in list order.
                cfeDet.NItem = numeroItem;
                cfeDet.Prod.CProd = item.CodigoProduto.ToString();
                cfeDet.Prod.XProd = item.Nome.FormatTextField(120);
                cfeDet.Prod.UCom = "UN";
                // Quantity and unit price are adjusted as a pair by ObterQuantidade and
                // ObterValorUnitario.
                cfeDet.Prod.QCom = this.ObterQuantidade(item);
                cfeDet.Prod.IndRegra = IndRegra.Arredondamento;
                cfeDet.Prod.VUnCom = this.ObterValorUnitario(item);
                cfeDet.Prod.VDesc = item.Desconto;
                // The item note goes first, then add-on names, joined by " / " and cut to 500
                // characters.
                List<string> observacoes = item.Adicionais.Select(i => i.Nome).ToList();
                if (item.Obs.HasContent())
                    observacoes.Insert(0, item.Obs);
                string infAdicional = string.Join(" / ", observacoes);
                cfeDet.InfAdProd = infAdicional.FormatTextField(500);
                // With no matching rate the item's estimated tax is zero.
                AliquotaIBPT aliquota = aliquotas.FirstOrDefault(p => p.Codigo == item.TributacaoProduto?.NCM);
                impostoTotal += this.PreencherDadosFiscais(cfeDet, config, item, aliquota);
            }
            return impostoTotal;
        }

        private decimal ObterValorUnitario(ItemPedido item)
        {
            decimal valorUnitario = this.ObterValorUnitarioItem(item);
            // Unit prices below 1 are multiplied by 100 while ObterQuantidade divides the quantity
            // by 100, so the product stays the same. For example, 3 units at a total of 1.50 give
            // price 0.50, sent as price 50 and quantity 0.03.
            return valorUnitario >= 1M ? valorUnitario : valorUnitario * 100M;
        }

        private decimal ObterQuantidade(ItemPedido item) => this.ObterValorUnitarioItem(item) >= 1M ? item.Qtde : item.Qtde / 100M;

        /// <summary>
        /// The discount is added back to the line total before dividing by quantity. A zero
        /// quantity throws DivideByZeroException.
        /// </summary>
        private decimal ObterValorUnitarioItem(ItemPedido item) => (item.ValorTotal + item.Desconto) / item.Qtde;

        private decimal PreencherDadosFiscais(
          CFeDet det,
          SatComputerConfig config,
          ItemPedido item,
          AliquotaIBPT aliquota)
        {
            TributacaoProduto tributacaoProduto = item.TributacaoProduto;
            // Without tax data the item gets no fiscal fields or tax groups and adds nothing to
            // the estimate.
            if (tributacaoProduto == null)
                return 0M;
            if (tributacaoProduto.NCM.HasContent(2))
                det.Prod.NCM = tributacaoProduto.NCM.FormatNumberField(8);
            if (tributacaoProduto.CFOP.HasContent(4))
                det.Prod.CFOP = tributacaoProduto.CFOP.FormatNumberField(4);
            // Under layout V006 the CEST goes into a fiscal observation named Cod. CEST, and other
            // layouts use the CEST field.
            if (tributacaoProduto.CEST.HasContent(7))
            {
                if (config.XmlLayout == SatXmlLayout.V006)
                {
                    ProdObsFisco prodObsFisco = new ProdObsFisco()
                    {
                        XCampoDet = "Cod. CEST",
                        XTextoDet = tributacaoProduto.CEST.FormatNumberField(7)
                    };
                    det.Prod.ObsFiscoDet.Add(prodObsFisco);
                }
                else
                    det.Prod.CEST = tributacaoProduto.CEST.FormatNumberField(7);
            }
            // A null origin id is replaced by an empty string before ToInt32. The result is also
            // sent as the ICMS origin and chooses the federal rate.
            int origemMercadoria = (tributacaoProduto.OrigemMercadoriaId ?? "").ToInt32();
            decimal impostosEstimados = this.CalcularEstimadoImpostos(item, aliquota, origemMercadoria);
            det.Imposto.VItem12741 = impostosEstimados;
            // ICMS id 900 gets the CSOSN 900 group with an 18 percent rate. Any other id is sent
            // as its own CSOSN in the 102 group.
            if (tributacaoProduto.ICMSId == "900")
            {
                det.Imposto.Imposto = new ImpostoIcms()
                {
                    Icms = new ImpostoIcmsSn900()
                    {
                        Orig = (OrigemMercadoria)origemMercadoria,
                        Csosn = "900",
                        PIcms = 18M
                    }
                };
            }
            else
            {
                det.Imposto.Imposto = new ImpostoIcms()
                {
                    Icms = new ImpostoIcmsSn102()
                    {
                        Orig = (OrigemMercadoria)origemMercadoria,
                        Csosn = tributacaoProduto.ICMSId
                    }
                };
            }
            // PIS and COFINS always use CST 49.
            det.Imposto.Pis.Pis = new ImpostoPisSn { Cst = "49" };
            det.Imposto.Cofins.Cofins = new ImpostoCofinsSn { Cst = "49" };
            return impostosEstimados;
        }

        private decimal CalcularEstimadoImpostos(
          ItemPedido item,
          AliquotaIBPT aliquota,
          int origemMercadoria)
        {
            if (aliquota == null)
                return 0M;
            // Origins 0, 3, 4, 5 and 8 take the national federal rate, and every other origin
            // takes the imported rate.
            decimal aliquotaFederal = new[] { 0, 3, 4, 5, 8 }.Contains(origemMercadoria) ? aliquota.NacionalFederal : aliquota.ImportadoFederal;
            decimal impostoFederal = item.ValorTotal * (aliquotaFederal / 100M);
            // Rates are percentages of the line total. A total of 100 with federal 4.2 and state
            // 18 gives 4.2 + 18 = 22.2.
            return item.ValorTotal * (aliquota.Estadual / 100M) + impostoFederal;
        }

        private void PreencherGrupoTotais(CFe cfe, DadosCupomSAT dadosCupom, decimal impostoEstimado)
        {
            PedidoCupomFiscal pedido = dadosCupom.Pedido;
            // Fees minus the order discount give one net adjustment. For example, 5 + 3 - 10 = -2
            // is sent as a subtotal discount of 2, a positive net is sent as a surcharge, and zero
            // sends neither.
            decimal ajuste = pedido.TaxaEntrega + pedido.TaxaServico - pedido.Desconto;
            if (ajuste > 0M)
                cfe.InfCFe.Total.DescAcrEntr.VAcresSubtot = ajuste;
            else if (ajuste < 0M)
                cfe.InfCFe.Total.DescAcrEntr.VDescSubtot = Math.Abs(ajuste);
            cfe.InfCFe.Total.VCFeLei12741 = impostoEstimado;
        }

        private void PreencherGrupoPagto(CFe cfe, DadosCupomSAT dadosCupom)
        {
            foreach (Pagamento pagamento in dadosCupom.Pedido.Pagamentos)
            {
                CFePgtoMp cfePgtoMp = cfe.InfCFe.Pagto.Pagamentos.AddNew();
                // The payment type is inferred from the payment name.
                cfePgtoMp.CMp = this.ConverterFormaPagamento(pagamento.Nome);
                cfePgtoMp.VMp = pagamento.Valor;
            }
        }

        private CodigoMP ConverterFormaPagamento(string nome)
        {
            // Accents are removed and the name is upper-cased. Only an exact DINHEIRO counts as
            // cash, and the rest match by substring in this order, so a name containing both
            // DEBITO and CREDITO counts as debit. Anything unmatched is Outros.
            string formaPagamento = nome.RemoveAccent().ToUpper();
            if (formaPagamento == "DINHEIRO")
                return CodigoMP.Dinheiro;
            if (formaPagamento.Contains("DEBITO"))
                return CodigoMP.CartaoDebito;
            if (formaPagamento.Contains("CREDITO"))
                return CodigoMP.CartaoCredito;
            if (formaPagamento.Contains("ALIMENTA"))
                return CodigoMP.ValeAlimentacao;
            return formaPagamento.Contains("REFEI") ? CodigoMP.ValeRefeicao : CodigoMP.Outros;
        }

        public Resultado<SatResposta> ConsultarStatusOperacional()
        {
            // This command sets no expected field count in validation.
            this._comandoSATEmExecucao = ComandosSAT.ConsultaStatusOperacional;
            SatResposta satResposta = this.acbrSat.ConsultarStatusOperacional();
            Resultado<SatResposta> resultado = this.AvaliarRetornoSAT(satResposta);
            this._comandoSATEmExecucao = ComandosSAT.Nenhum;
            // A generic communication message fills in when validation failed without text.
            if (!resultado.Sucesso && string.IsNullOrWhiteSpace(resultado.MensagemFalha))
                resultado.MensagemFalha = "Houve um erro na comunicação com o SAT";
            return resultado;
        }

        private Resultado<SatResposta> AvaliarRetornoSAT(SatResposta satResposta)
        {
            // Shape and session are checked first. If that fails and a session is known, the
            // device is asked for that session's response, which replaces the original if it
            // passes.
            Resultado<SatResposta> resultadoValidacao = this.ValidarSucessoComandoSAT(satResposta);
            if (!resultadoValidacao.Sucesso && this._numeroSessaoSAT > 0)
            {
                ConsultaSessaoResposta sessaoSat = this.acbrSat.ConsultarNumeroSessao(this._numeroSessaoSAT);
                resultadoValidacao = this.ValidarSucessoComandoSAT(sessaoSat);
                if (resultadoValidacao.Sucesso)
                    satResposta = sessaoSat;
            }
            if (!resultadoValidacao.Sucesso)
            {
                // A response that is still invalid after the recovery query is marked as a
                // communication error and returned with only the validation message.
                resultadoValidacao.TipoFalha = TiposFalha.ErroComunicacaoSAT;
                return resultadoValidacao;
            }
            // Success means the return code's decimal text ends in 000, so 6000 succeeds and 6001
            // does not.
            bool sucessoRetorno = satResposta.CodigoDeRetorno.ToString().EndsWith("000");
            Resultado<SatResposta> resultado = sucessoRetorno ? Resultado<SatResposta>.Ok(satResposta) : Resultado<SatResposta>.Falha("Falha no comando", TiposFalha.FalhaRetornadaPeloSAT, satResposta);
            // Code and error details are appended on failure, or on success when an error code is
            // present. The label is Motivo for sales and cancellations, Erro for other failures
            // and Alerta on success.
            if (satResposta.CodigoDeErro > 0 || !resultado.Sucesso)
            {
                string rotulo = "Alerta";
                if (!resultado.Sucesso)
                    rotulo = this._comandoSATEmExecucao == ComandosSAT.Venda || this._comandoSATEmExecucao == ComandosSAT.Cancelamento ? "Motivo" : "Erro";
                resultado.MensagemFalha += string.Format("Código de retorno: {0}", satResposta.CodigoDeRetorno);
                resultado.MensagemFalha += string.Format("\r\n{0}: {1} - {2}", rotulo, satResposta.CodigoDeErro, satResposta.MensagemRetorno);
            }
            // Any SEFAZ code or message is appended after a blank line, even to a successful
            // result.
            if (satResposta.CodigoSEFAZ > 0 || !string.IsNullOrWhiteSpace(satResposta.MensagemSEFAZ))
            {
                if (!string.IsNullOrWhiteSpace(resultado.MensagemFalha))
                    resultado.MensagemFalha += "\r\n\r\n";
                resultado.MensagemFalha += string.Format("Mensagem retornada pela Sefaz: {0} - {1}", satResposta.CodigoSEFAZ, satResposta.MensagemSEFAZ);
            }
            if (!sucessoRetorno)
                resultado.TipoFalha = TiposFalha.FalhaRetornadaPeloSAT;
            return resultado;
        }

        private Resultado<SatResposta> ValidarSucessoComandoSAT(SatResposta satResposta)
        {
            // Expected RetornoLst counts depend on the command: 6 or 12 for sale and cancellation,
            // 5 for ConsultaSAT, and no check for the rest.
            int[] quantidadesEsperadas;
            switch (this._comandoSATEmExecucao)
            {
                case ComandosSAT.Venda:
                case ComandosSAT.Cancelamento:
                    quantidadesEsperadas = new[] { 6, 12 };
                    break;
                case ComandosSAT.ConsultaSAT:
                    quantidadesEsperadas = new[] { 5 };
                    break;
                default:
                    quantidadesEsperadas = new int[0];
                    break;
            }
            // A null response, a null list or an unexpected count fails. Otherwise the response
            // must carry the last seen session number, unless none has been seen yet.
            return satResposta == null || satResposta.RetornoLst == null || (quantidadesEsperadas.Length != 0 && !quantidadesEsperadas.Contains(satResposta.RetornoLst.Count)) ? Resultado<SatResposta>.Falha("O retorno do SAT está fora do padrão especificado.", TiposFalha.ErroComunicacaoSAT, satResposta) : (this._numeroSessaoSAT <= 0 || this._numeroSessaoSAT == satResposta.NumeroSessao ? Resultado<SatResposta>.Ok(satResposta) : Resultado<SatResposta>.Falha("O retorno do SAT não corresponde ao número de sessão do comando enviado.", TiposFalha.ErroComunicacaoSAT, satResposta));
        }

        /// <summary>
        /// Values for _comandoSATEmExecucao. Validation branches on Venda, Cancelamento and
        /// ConsultaSAT.
        /// </summary>
        private enum ComandosSAT
        {
            Nenhum,
            Venda,
            Cancelamento,
            ConsultaSAT,
            ConsultaStatusOperacional,
            ConfiguracaoRede,
        }
    }
}
