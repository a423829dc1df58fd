/*
 * Gathers the data for the stock-by-vendor report by passing the chosen vendor, brand and supplier
 * to the order facade and returning its summary, which is grouped by brand.
 */
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Utilitarios;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.Controle.Interfaces.CIH.Estoque.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios;

namespace GalraRex.Controle.Controladores.Estoque.Estoque
{
    /// <summary>
    /// The class keeps no fields, so each call stands alone.
    /// </summary>
    public class ControladorRelatorioEstoquePorVendedor : IControladorRelatorioEstoquePorVendedor
    {
        /// <summary>
        /// Método para obter o estoque para impressão
        /// </summary>
        /// <returns></returns>
        public IList<IMarcaRelatorio> ObtemEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor)
        {

            // A new facade is created on each call and is not kept between reports.
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
                       
            // The three filters go through unchanged, since this method does no checks of its own.
            return fachada.ObtenhaResumoPorMarcas(vendedor, marca, fornecedor);
        }
    }
}
