/*
 * One row of the MovimentoContabil report: account code and description, opening balance, entry
 * identifier, date, history text, and separate credit and debit amounts.
 */
using System;

namespace GalraRex.DominioProblema.Relatorios.MovimentoContabil {
    /// <summary>
    /// Representa um item do Relatório de Movimento Contábil.
    /// </summary>
    public class LancamentosContabeis {
        public string ContaContabil { get; set; }
        public string Descricao { get; set; }
        public double SaldoInicial { get; set; }
        public string Identificador { get; set; }
        public DateTime Data { get; set; }
        public string Historico { get; set; }
        public double Credito { get; set; }
        public double Debito { get; set; }
    }
}
