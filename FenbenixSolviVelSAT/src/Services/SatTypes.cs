/*
 * Enumerations naming SAT options: failure kind, calling convention, printing, environment,
 * generation prompts, coupon form and XML layout version.
 */
namespace Fenbenix.SolviVel.SAT.Services
{
    public enum TiposFalha
    {
        /// <summary>
        /// As the first member, with value 0, Nenhuma is the default for an unset TiposFalha.
        /// </summary>
        Nenhuma,
        ErroComunicacaoSAT,
        FalhaRetornadaPeloSAT
    }

    public enum SatCallType
    {
        StdCall,
        CDeCl
    }

    public enum SatPrint
    {
        Never,
        AskForPrinter,
        AlwaysPrint
    }

    public enum SatEnvironment
    {
        Homologation,
        Production
    }

    public enum SatOrder
    {
        AlwaysGenerate,
        AskGenerate
    }

    public enum SatCouponType
    {
        Complete,
        Simple
    }

    public enum SatGenerate
    {
        Ask,
        Always
    }

    public enum SatXmlLayout
    {
        /// <summary>
        /// The implicit values 0, 1 and 2 follow declaration order, so later layouts compare
        /// greater.
        /// </summary>
        V006,
        V007,
        V008
    }
}
