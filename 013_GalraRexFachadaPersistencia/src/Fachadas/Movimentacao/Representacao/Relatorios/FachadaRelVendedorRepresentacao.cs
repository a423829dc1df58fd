/*
 * Supplies data for the stock-by-seller report by forwarding both queries to one report mapper.
 * That mapper is obtained through a private helper on every call, and the class keeps no state.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Relatorios;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao.Representacao.Relatorios
{
    public class FachadaRelVendedorRepresentacao : ObjetoRemotoAbstrato, IFachadaRelVendedorRepresentacao
    {
        /// <summary>
        /// Takes a seller, a brand and a supplier and returns IVendedorRelatorioEstoquePorVendedor
        /// rows built by the mapper, with no order list involved.
        /// </summary>
        public IList<IVendedorRelatorioEstoquePorVendedor> ObterDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor)
        {
            return MapeadorRelVendedorRepresentacao().ObterDadosRelatorioEstoquePorVendedor(vendedor, marca, fornecedor);
        }
        
        /// <summary>
        /// Same three arguments plus a list of orders, which the mapper receives as given; the
        /// result type differs from the method above.
        /// </summary>
        public IList<IDadosVendedorRelatorioEstoque> ObtenhaDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor, IList<IPedido> listaPedidos)
        {
            return MapeadorRelVendedorRepresentacao().ObtenhaDadosRelatorioEstoquePorVendedor(vendedor, marca, fornecedor, listaPedidos);
        }

        /// <summary>
        /// Asks the creator each time instead of caching the mapper in a field.
        /// </summary>
        private IMapeadorRelVendedorRepresentacao MapeadorRelVendedorRepresentacao()
        {
            return CriadorMapeadorRelVendedorRepresentacao.CrieMapeadorRelVendedorRepresentacao();
        }
    }
}
