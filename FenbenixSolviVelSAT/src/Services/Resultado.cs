/*
 * Wraps an operation's outcome as a success flag plus, on failure, a message and a failure
 * category, with a generic subclass that also carries a response. Factory methods build each case,
 * so callers check Sucesso before reading the other fields.
 */
namespace Fenbenix.SolviVel.SAT.Services
{
    public class Resultado
    {
        public bool Sucesso { get; set; }
        public string MensagemFalha { get; set; }
        public TiposFalha TipoFalha { get; set; }

        /// <summary>
        /// Leaves MensagemFalha null and TipoFalha at the enum's default value.
        /// </summary>
        public static Resultado Ok()
            => new Resultado
            {
                Sucesso = true
            };
        public static Resultado Falha(string mensagem, TiposFalha tipo)
            => new Resultado
            {
                Sucesso = false,
                MensagemFalha = mensagem,
                TipoFalha = tipo
            };
    }

    public class Resultado<TResposta> : Resultado
    {
        public TResposta Resposta { get; set; }

        public static Resultado<TResposta> Ok(TResposta resposta)
            => new Resultado<TResposta>
            {
                Sucesso = true,
                Resposta = resposta
            };
        /// <summary>
        /// Unlike the non-generic Falha, this keeps a response alongside the failure, so callers
        /// can still read data when Sucesso is false.
        /// </summary>
        public static Resultado<TResposta> Falha(string mensagem, TiposFalha tipo, TResposta resposta)
            => new Resultado<TResposta>
            {
                Sucesso = false,
                MensagemFalha = mensagem,
                TipoFalha = tipo,
                Resposta = resposta
            };
    }
}
