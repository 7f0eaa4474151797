/*
 * Result types of OrganizationDAO's summary, financial and client queries.
 */
using System;

namespace Fenbenix.SolviVel.DataAccess
{
    /// <summary>
    /// The orders of one day.
    /// </summary>
    public class SaleSummary
    {
        public DateTime Date { get; set; }
        public int OrderCount { get; set; }
        public decimal TotalValue { get; set; }
    }

    public class FinancialSummary
    {
        public DateTime Date { get; set; }
        public decimal BillingValue { get; set; }
        public decimal ProfitValue { get; set; }
    }

    /// <summary>
    /// Stored as its int value in lancamento_financeiro.tipo, with numbering starting at 1.
    /// GetFinancialSummary casts without checking, so any other stored number becomes an unnamed
    /// value.
    /// </summary>
    public enum TipoLancamentoEnum
    {
        Entrada = 1,
        Saida = 2,
        Transferencia = 3
    }

    public class LancamentoFinanceiro
    {
        public DateTime Data { get; set; }
        public TipoLancamentoEnum Tipo { get; set; }
        public decimal Valor { get; set; }
    }

    public class Cliente
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
    }
}
