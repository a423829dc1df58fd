/*
 * Holds a supplier's block in a report: identity, phone, email and product references. The
 * quantity, box and value totals have only getters, in the same shape as IMarcaRelatorio.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios
{
    public interface IFornecedorRelatorio
    {
        long Codigo { get; set; }
        string NomeFantasia { get; set; }
        string RazaoSocial { get; set; }
        string Fone { get; set; }
        List<IReferenciaRelatorio> Referencias { get; set; }
        decimal QuantidadeTotal { get; }
        decimal TotalCaixas { get; }
        decimal ValorTotal { get; }
        string EmailFornecedor { get; set; }
    }
}
