/*
 * Builds a Simple Injector container holding the SAT data-access classes, file manager, services
 * and forms, and hands the forms out typed as plain Windows Forms. The static container is filled
 * once, when Instance first builds the singleton.
 */
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.DataAccess.DAO;
using Fenbenix.SolviVel.FileManager;
using Fenbenix.SolviVel.SAT.Forms;
using Fenbenix.SolviVel.SAT.Services;
using SimpleInjector;

namespace Fenbenix.SolviVel.SAT
{
    public class SatFormInitializer
    {
        static Container _container = new Container();

        private static SatFormInitializer _instance;
        public static SatFormInitializer Instance => _instance ?? (_instance = new SatFormInitializer());

        private SatFormInitializer()
        {
            ConfigureSimpleInjector();
        }

        /// <summary>
        /// Registrations use the default transient lifestyle, so each getter builds a new form with
        /// new dependencies. Registration must finish before the first GetInstance, after which
        /// Simple Injector locks the container.
        /// </summary>
        private static void ConfigureSimpleInjector()
        {
            _container.Register<OrganizationDAO>();
            _container.Register<SatFileManager<SatComputerConfig>>();
            _container.Register<SatService>();
            _container.Register<SatConfigService>();
            _container.Register<SatConfigDAO>();
            _container.Register<frmListaCuponsSat>();
            _container.Register<frmImpressaoCupomSat>();
            _container.Register<frmStatus>();
            _container.Register<frmConfiguracaoSat>();
            _container.Register<frmConfiguracaoRedeSat>();
            _container.Register<frmXmlCuponsFiscaisSAT>();
        }

        /// <summary>
        /// Each getter returns the concrete form typed as Form, so callers need no reference to the
        /// form classes.
        /// </summary>
        public System.Windows.Forms.Form GetNetworkForm() => _container.GetInstance<frmConfiguracaoRedeSat>();

        public System.Windows.Forms.Form GetListForm() => _container.GetInstance<frmListaCuponsSat>();

        public System.Windows.Forms.Form GetCodeBoundForm() => _container.GetInstance<frmCodigoVinculacaoSat>();

        public System.Windows.Forms.Form GetConfigForm() => _container.GetInstance<frmConfiguracaoSat>();

        public System.Windows.Forms.Form GetStatusForm() => _container.GetInstance<frmStatus>();

        public System.Windows.Forms.Form GetPrintForm() => _container.GetInstance<frmImpressaoCupomSat>();

        public System.Windows.Forms.Form GetXmlForm() => _container.GetInstance<frmXmlCuponsFiscaisSAT>();
    }
}
