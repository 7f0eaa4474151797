// Stand-in for the ACBr libraries (not served): the SAT's network configuration, as the XML of
// ConfigurarInterfaceDeRede. The enums follow the order of frmConfiguracaoRedeSat's lists.
using ACBr.Net.Sat.Extensions;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ACBr.Net.Sat
{
    public enum TipoInterface { [XmlEnum("ETHE")] Ethernet, [XmlEnum("WIFI")] Wifi }

    public enum TipoLan { DHCP, PPPoE, IPFIX }

    public enum SegSemFio { [XmlEnum("NONE")] Nenhuma, WEP, [XmlEnum("WPA-PERSONAL")] WpaPersonal, [XmlEnum("WPA-ENTERPRISE")] WpaEnterprise }

    public enum TipoProxy { [XmlEnum("0")] Nenhum, [XmlEnum("1")] ComConfiguracao, [XmlEnum("2")] Transparente }

    [XmlRoot("config")]
    public class SatRede
    {
        [XmlElement("tipoInter")] public TipoInterface TipoInterface { get; set; }
        [XmlElement("SSID")] public string SSID { get; set; }
        [XmlElement("seg")] public SegSemFio Seguranca { get; set; }
        [XmlElement("codigo")] public string Codigo { get; set; }
        [XmlElement("tipoLan")] public TipoLan TipoLan { get; set; }
        [XmlElement("lanIP")] public string LanIp { get; set; }
        [XmlElement("lanMask")] public string LanMask { get; set; }
        [XmlElement("lanGW")] public string LanGateway { get; set; }
        [XmlElement("lanDNS1")] public string LanDNS1 { get; set; }
        [XmlElement("lanDNS2")] public string LanDNS2 { get; set; }
        [XmlElement("usuario")] public string Usuario { get; set; }
        [XmlElement("senha")] public string Senha { get; set; }
        [XmlElement("proxy")] public TipoProxy Proxy { get; set; }
        [XmlElement("proxy_ip")] public string ProxyIp { get; set; }
        [XmlElement("proxy_porta")] public int ProxyPorta { get; set; }
        [XmlElement("proxy_user")] public string ProxyUser { get; set; }
        [XmlElement("proxy_senha")] public string ProxyPass { get; set; }
    }
}

namespace ACBr.Net.Sat.Extensions
{
    public static class SatRedeExtensions
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SatRede));

        public static string GetXml(this SatRede rede)
        {
            using (var texto = new StringWriter())
            {
                Serializer.Serialize(texto, rede, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
                return texto.ToString();
            }
        }

        /// <summary>
        /// An empty text gives the device's default: Ethernet with DHCP and no proxy.
        /// </summary>
        public static SatRede ToSatRede(this string xml)
            => string.IsNullOrEmpty(xml) ? new SatRede() : (SatRede)Serializer.Deserialize(new StringReader(xml));
    }
}
