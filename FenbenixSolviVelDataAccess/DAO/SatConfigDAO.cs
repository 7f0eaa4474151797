/*
 * Registers computers in sat_computador and lets a caller check whether a cashier number is free
 * within an organization.
 */
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using System;
using System.Linq;

namespace Fenbenix.SolviVel.DataAccess.DAO
{
    public class SatConfigDAO : DAOBase
    {
        /// <summary>
        /// On a key collision, such as the same GUID saved again, the existing row takes the new
        /// organization and cashier number instead of a second row being added.
        /// </summary>
        public void UpsertComputer(SatComputer computer)
            => Execute("INSERT INTO sat_computador (guid, codigo_organizacao, numero_caixa) VALUES (@guid, @organizacao, @caixa) " +
                "ON DUPLICATE KEY UPDATE codigo_organizacao = @organizacao, numero_caixa = @caixa",
                ("@guid", computer.Guid.ToString()), ("@organizacao", computer.CodigoOrganizacao), ("@caixa", computer.NumeroCaixa));

        /// <summary>
        /// Another computer of the organization holds this cashier number; computerGuid itself does not count.
        /// </summary>
        public bool IsCashierInUse(ushort cashierNumber, int organizationId, Guid computerGuid)
            => Query("SELECT 1 FROM sat_computador WHERE codigo_organizacao = @organizacao AND numero_caixa = @caixa AND guid <> @guid",
                r => true, ("@organizacao", organizationId), ("@caixa", cashierNumber), ("@guid", computerGuid.ToString())).Any();
    }
}
