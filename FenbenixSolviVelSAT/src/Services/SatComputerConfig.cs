/*
 * Holds one computer's SAT settings: identity, cashier number, activation code, driver library
 * path, and ACBr.Net.Sat options for call type, environment, ordering, printing and XML layout.
 */
using ACBr.Net.Sat;
using System;

namespace Fenbenix.SolviVel.SAT.Services
{
    public class SatComputerConfig
    {
        public Guid ComputerGuid { get; set; }
        public ushort CashierNumber { get; set; }
        public string DLLPath { get; set; }
        public string ActivationCode { get; set; }
        public SatCallType CallType { get; set; }
        public SatEnvironment Environment { get; set; }
        public SatOrder Order { get; set; }
        public SatPrint Print { get; set; }
        public SatXmlLayout XmlLayout { get; set; }
        public string PrinterName { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// Only the homologation environment counts as the simulator.
        /// </summary>
        public bool IsSatSimulator => Environment == SatEnvironment.Homologation;
    }
}
