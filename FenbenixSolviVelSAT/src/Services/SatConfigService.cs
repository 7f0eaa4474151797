/*
 * Loads and saves this computer's SAT configuration, keeping a local config file and a database
 * record in step. When the file exists, reads come from it. Otherwise a fresh default is built,
 * with the organization looked up in the database by the email the file manager holds. Writes map
 * the config to a SatComputer row, upsert it, then overwrite the file. Cashier-availability checks
 * go straight to the DAO.
 */
using ACBr.Net.Sat;
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using Fenbenix.SolviVel.FileManager;
using System;

namespace Fenbenix.SolviVel.SAT.Services
{
    public class SatConfigService
    {
        private readonly SatConfigDAO _satConfigDAO;
        private readonly SatFileManager<SatComputerConfig> _satFileManager;
        private readonly Manager _fileManager;
        private readonly OrganizationDAO _organizationService;

        public SatConfigService(
            SatConfigDAO satConfigDAO,
            Manager fileManager,
            OrganizationDAO organizationService,
            SatFileManager<SatComputerConfig> satFileManager)
        {
            _satConfigDAO = satConfigDAO;
            _organizationService = organizationService;
            _fileManager = fileManager;
            _satFileManager = satFileManager;
        }

        public bool HasComputerConfig() => _satFileManager.FileExists;

        /// <summary>
        /// The default it returns is not persisted, because the file only appears after
        /// UpsertSatComputerConfig. Repeated calls without saving therefore yield a new
        /// ComputerGuid each time.
        /// </summary>
        public SatComputerConfig GetComputerConfig()
        {
            if (!HasComputerConfig())
                return GetDefaultSatConfig();

            return _satFileManager.GetSatConfigFile();
        }

        public void UpsertSatComputerConfig(SatComputerConfig config)
        {
            // Only the organization, GUID and cashier number reach the database, while the whole
            // config object goes to the file manager.
            var satComputer = MapSatComputer(config);

            // The database upsert runs before the file write, so if it throws, the local file is
            // left unchanged.
            _satConfigDAO.UpsertComputer(satComputer);
            _satFileManager.SetSatConfigFile(config);
        }

        private SatComputer MapSatComputer(SatComputerConfig config)
        {
            return new SatComputer
            {
                CodigoOrganizacao = config.OrganizationId,
                Guid = config.ComputerGuid,
                NumeroCaixa = config.CashierNumber
            };
        }

        private SatComputerConfig GetDefaultSatConfig()
        {
            var organizationEmail = _fileManager.GetOrganizationEmail();

            var organization = _organizationService.GetOrganization(organizationEmail);

            return new SatComputerConfig
            {
                ActivationCode = string.Empty,
                CallType = SatCallType.StdCall,
                CashierNumber = 1,
                ComputerGuid = Guid.NewGuid(),
                DLLPath = string.Empty,
                Environment = SatEnvironment.Homologation,
                Order = SatOrder.AlwaysGenerate,
                Print = SatPrint.Never,
                PrinterName = string.Empty,
                XmlLayout = SatXmlLayout.V008,
                OrganizationId = organization.Id
            };
        }

        public bool IsCashierInUse(ushort cashierNumber, int organizationId, Guid computerGuid)
            => _satConfigDAO.IsCashierInUse(cashierNumber, organizationId, computerGuid);
    }
}
