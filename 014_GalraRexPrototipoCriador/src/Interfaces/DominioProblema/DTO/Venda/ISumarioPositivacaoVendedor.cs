using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda {
    /// <summary>
    /// Define as operações comuns utilizadas em um ISumarioPositivacaoVendedor
    /// </summary>
    public interface ISumarioPositivacaoVendedor {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Funcionario
        /// </summary>
        IFuncionario Funcionario {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da MotivosNaoVendaClientes
        /// </summary>
        List<IMotivoNaoVendaCliente> MotivosNaoVendaClientes {
            // Reasons customers did not buy, listed per salesperson.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da total de positivacoes
        /// </summary>
        int TotalPositicacoes {
            // Counts of positive visits and non-sales for the salesperson.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da TotalNaoVenda
        /// </summary>
        int TotalNaoVenda {
            get;
            set;
        }
        #endregion
    }
}
