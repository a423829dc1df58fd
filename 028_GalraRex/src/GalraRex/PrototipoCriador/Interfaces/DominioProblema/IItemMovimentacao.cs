using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// One product line in a movement.
    /// </summary>
    public interface IItemMovimentacao
    {
        IEmpresa Empresa { get; set; }

        IMovimentacao Movimentacao { get; set; }

        IProduto Produto { get; set; }

        double Quantidade { get; set; }

        double Valor { get; set; }

        /// <summary>
        /// Read-only, so it is derived by the implementation and cannot be set.
        /// </summary>
        double ValorTotal { get; }

        double DescontoProduto { get; set; }

        double ValorPis { get; set; }

        double ValorCofins { get; set; }

        double ValorIssIcms { get; set; }

        /// <summary>
        /// Percentual de Imposto, ICMS em caso de Produto ou ISS em Caso de Serviço;
        /// </summary>
        double PorcentagemIssIcms { get; set; }
    }
}
