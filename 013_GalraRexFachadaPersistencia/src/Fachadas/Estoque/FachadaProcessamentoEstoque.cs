using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using JalteTia.Distribuicao;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Utilitarios;

namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    /// <summary>
    /// Facade over the stock-processing mapper. Every public method asks the creator for a new
    /// mapper instance, so no mapper state carries over between calls.
    /// </summary>
    public class FachadaProcessamentoEstoque : ObjetoRemotoAbstrato, IFachadaProcessamentoEstoque
    {
        /// <summary>
        /// Processa movimento de estoque normal
        /// </summary>
        public bool ProcessaEstoqueNormal(DtoProcessamentoEstoque dtoProcEstoque)
        {
            // Criador de Mapeador
            IMapeadorProcessamentoEstoque mapeadorProcessamentoEstoque = MapeadorProcessamentoEstoque();

            // Passa o proxy de controle para o mapeador atraves do criar
            ((MapeadorAbstrato)(object)mapeadorProcessamentoEstoque).ProxyControlador = ProxyControlador;

            // LOGGER
            UtilitarioLogger.EscrevaLogDebug("Chamando o processamento do estoque no mapeador.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            // Only this path logs a debug line and hands ProxyControlador to the mapper before the
            // call; the other methods use a mapper whose ProxyControlador is never set here.
            return mapeadorProcessamentoEstoque.ProcessaEstoqueNormal(dtoProcEstoque);
        }


        /// <summary>
        /// The result is exactly what the mapper returns for this pair of dates; the facade adds no
        /// checks of its own.
        /// </summary>
        public bool ValidaSaldoInicialLocalizado(DateTime datalocalizada, DateTime datainicial)
        {
            return MapeadorProcessamentoEstoque().ValidaSaldoInicialLocalizado(datalocalizada, datainicial);
        }


        /// <summary>
        /// preenche a lista que será usada para gerar o pocessamento do estoque
        /// </summary>
        public IInventario PreencheListaProcessamentoEstoque(DtoProcessamentoEstoque dtoProcEstoque)
        {
            // Builds the inventory that CalculaSaldoAnterior takes as its second argument, so this
            // is called first.
            return MapeadorProcessamentoEstoque().PreencheListaProcessamentoEstoque(dtoProcEstoque);
        }


        /// <summary>
        /// Calcula o estoque anterior de acordo com a data atual do processamento
        /// </summary>
        public IInventario CalculaSaldoAnterior(DtoProcessamentoEstoque dtoProcEstoque, IInventario inventario)
        {
            // Takes the inventory from PreencheListaProcessamentoEstoque and returns the mapper's
            // result for it.
            return MapeadorProcessamentoEstoque().CalculaSaldoAnterior(dtoProcEstoque, inventario);
        }


        /// <summary>
        /// Cria e traz o mapeador de processamento de estoque
        /// </summary>
        private static IMapeadorProcessamentoEstoque MapeadorProcessamentoEstoque()
        {
            // Each call creates a new mapper through CriadorMapeadorEstoque; callers must not
            // expect a shared instance.
            return CriadorMapeadorEstoque.CrieMapeadorProcessamentoEstoque();
        }

    }

}
