/*
 * Fetches the IBPT rates for a set of NCM codes with one parameterized IN query.
 */
using Fenbenix.SolviVel.DataAccess.DTO;
using System.Collections.Generic;
using System.Linq;

namespace Fenbenix.SolviVel.DataAccess.DAO
{
    public class NotaFiscalIbptDAO : DAOBase
    {
        /// <summary>
        /// The rates of the given NCM codes, in one query; codes without rates are left out.
        /// </summary>
        public IEnumerable<AliquotaIBPT> ListarAliquotas(IEnumerable<string> ncms)
        {
            // Codes are deduplicated, then numbered. For example, {"84", "22", "84"} gives @ncm0 =
            // "84" and @ncm1 = "22", and the IN list becomes "@ncm0, @ncm1".
            var parametros = ncms.Distinct().Select((ncm, i) => ("@ncm" + i, (object)ncm)).ToArray();
            // No codes means no query, since an empty IN () list is not valid SQL.
            if (parametros.Length == 0)
                return new List<AliquotaIBPT>();
            return Query($"SELECT codigo, nacional_federal, importado_federal, estadual FROM ibpt_aliquota WHERE codigo IN ({string.Join(", ", parametros.Select(p => p.Item1))})",
                r => new AliquotaIBPT { Codigo = r.GetString(0), NacionalFederal = r.GetDecimal(1), ImportadoFederal = r.GetDecimal(2), Estadual = r.GetDecimal(3) },
                parametros);
        }
    }
}
