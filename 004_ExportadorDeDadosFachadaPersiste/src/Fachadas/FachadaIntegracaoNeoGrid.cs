/*
 * Hands queries for customers, sellers, products, stock, sales and tax-ID lookups to one mapper.
 * Each method forwards its argument unchanged and returns the mapper's result as is, with no
 * caching, checks or extra steps.
 */
using ExportadorDeDados.DominioProblema.NeoGrid;
using ExportadorDeDados.DominioProblema.NeoGrid.Cadastros;
using ExportadorDeDados.DominioProblema.NeoGrid.Movimentacoes;
using ExportadorDeDados.FachadaPersistencia.Mapeadores;
using System;
using System.Collections.Generic;

namespace ExportadorDeDados.FachadaPersistencia.Fachadas
{
    public class FachadaIntegracaoNeoGrid
    {
        /// <summary>
        /// Created once per facade in the constructor and never reassigned, so every call on the
        /// same facade shares this mapper.
        /// </summary>
        private MapeadorIntegracaoNeoGrid Mapeador;
        public FachadaIntegracaoNeoGrid()
        {
            Mapeador = new MapeadorIntegracaoNeoGrid();
        }

        /// <summary>
        /// Parameters pass straight through, so any filtering, and what comes back for no matches,
        /// is up to the mapper.
        /// </summary>
        public List<Cliente> ObterClientes(ParametrosConsulta parametrosConsulta)
        {
            return Mapeador.ObterClientes(parametrosConsulta);
        }

        public List<Vendedor> ObterVendedores(ParametrosConsulta parametrosConsulta)
        {
            return Mapeador.ObterVendedores(parametrosConsulta);
        }

        public List<Produto> ObterProdutos(ParametrosConsulta parametrosConsulta)
        {
            return Mapeador.ObterProdutos(parametrosConsulta);
        }

        public List<Estoque> ObterEstoque(ParametrosConsulta parametrosConsulta)
        {
            return Mapeador.ObterEstoque(parametrosConsulta);
        }

        /// <summary>
        /// Sales come back as NotaFiscal objects, not a separate sale type.
        /// </summary>
        public List<NotaFiscal> ObterVendas(ParametrosConsulta parametrosConsulta)
        {
            return Mapeador.ObterVendas(parametrosConsulta);
        }

        /// <summary>
        /// The company code goes to the mapper with no range or existence check here.
        /// </summary>
        public String ObtenhaCnpjEmissor(long codigoEmpresa)
        {
            return Mapeador.ObtenhaCnpjEmissor(codigoEmpresa);
        }

        public String ObtenhaCnpjFornecedor(long codigoFornecedor)
        {
            return Mapeador.ObtenhaCnpjFornecedor(codigoFornecedor);
        }
    }
}
