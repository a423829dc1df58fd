/*
 * Forms the header of a detailed collection-order report: supplier and client contact data, the
 * collection number and status as text, the collection date and the detail lines.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios
{
    public interface IRelatorioOrdemColetaAnalitico
    {
        string NomeFornecedor { get; set; }
        string FoneFornecedor { get; set; }
        string NumeroColeta { get; set; }
        string Situacao { get; set; }
        string NomeCliente { get; set; }
        string EmailEmpresa { get; set; }
        string EmailFornecedor { get; set; }

        List<IRelatorioItensOrdemColetaAnalitico> Itens { get; set; }

        DateTime DataColeta { get; set; }

        /// <summary>
        /// The company trade name has only a getter, so it cannot be assigned through this
        /// interface.
        /// </summary>
        string NomeFantasiaEmpresa { get; }
    }
}
