// Stand-in for the ACBr libraries (not served): only the members that the SAT part calls.
using System.Globalization;
using System.Linq;
using System.Text;

namespace ACBr.Net.Core.Extensions
{
    public static class StringExtensions
    {
        public static string RemoveAccent(this string texto)
            => new string((texto ?? string.Empty).Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray())
                .Normalize(NormalizationForm.FormC);

        /// <summary>
        /// Punctuation is ignored; an empty text is valid only when permiteVazio is true.
        /// </summary>
        public static bool IsCPF(this string cpf, bool permiteVazio)
            => DigitosValidos(cpf, permiteVazio, 11, new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 });

        public static bool IsCNPJ(this string cnpj, bool permiteVazio)
            => DigitosValidos(cnpj, permiteVazio, 14, new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 });

        /// <summary>
        /// 0 for an empty or non-numeric text.
        /// </summary>
        public static int ToInt32(this string texto) => int.TryParse(texto, out var valor) ? valor : 0;

        /// <summary>
        /// Both check digits are modulo 11 over the digits before them, with the weights' tail for
        /// the first one; a number of one repeated digit is refused.
        /// </summary>
        private static bool DigitosValidos(string texto, bool permiteVazio, int tamanho, int[] pesos)
        {
            var digitos = new string((texto ?? string.Empty).Where(char.IsDigit).ToArray());
            if (digitos.Length == 0)
                return permiteVazio;
            if (digitos.Length != tamanho || digitos.Distinct().Count() == 1)
                return false;

            for (var dv = tamanho - 2; dv < tamanho; dv++)
            {
                var soma = 0;
                for (var i = 0; i < dv; i++)
                    soma += (digitos[i] - '0') * pesos[pesos.Length - dv + i];
                var resto = soma % 11;
                if (digitos[dv] - '0' != (resto < 2 ? 0 : 11 - resto))
                    return false;
            }
            return true;
        }
    }
}

namespace ACBr.Net.DFe.Core.Common
{
    public enum DFeTipoAmbiente
    {
        Producao = 1,
        Homologacao = 2
    }
}

namespace ACBr.Net.Integrador
{
    /// <summary>
    /// The SAT part only references this type to keep the assembly.
    /// </summary>
    public class ACBrIntegrador
    {
    }
}
