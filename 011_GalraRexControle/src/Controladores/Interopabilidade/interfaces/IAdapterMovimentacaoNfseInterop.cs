using System.Collections.Generic;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{    
    /// <summary>
    /// Responsável por converte os dados de interopabilidade de NFSE para Movimentação.
    /// </summary>
    public interface IAdapterMovimentacaoNfseInterop
    {        
        /// <summary>
        /// Método responsável por retornar uma movimentação
        /// </summary>
        /// <param name="movimentacaoInterop">Dados de Movimentação</param>
        /// <returns>Retorna uma movimentação</returns>
        IMovimentacaoNfse ObterMovimentacaoNfse(IMovimentacaoNfseInterop movimentacaoInterop);
        
        /// <summary>
        /// Método responsável por retornar uma lista de itens.
        /// </summary>
        /// <param name="itens">Lista dos itens contidos na movimentação.</param>
        /// <returns>Lista de itens</returns>
        List<IMovimentacaoNfseItemInterop> ObterListaItensInterops(IMovimentacaoNfseItemInterop[] itens);        
    }
}
