/*
 * Controller for the text file generator screen. It loads suppliers through the supplier facade
 * and exposes the Sabre sell-out and indirect customer layouts. CarregarCodigos reads the list of
 * the sell-out layout's register with code 0. Only the one-argument constructor builds the
 * layouts, so CarregarCodigos needs that constructor or a LayoutSellOut assigned afterwards.
 */
using System.Collections.Generic;

using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao;
using BRIREVAN.FachadaPersistencia.Criadores;
using BRIREVAN.FachadaPersistencia.Fachada;
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.FachadaPersistencia.Utilitarios;
using BRIREVAN.CIH_WinForms.Controle.interfaces;


namespace BRIREVAN.CIH_WinForms.Controle
{
    public class ControladorGeradorArquivoTexto : ControladorAbstratoApresentacao, IControladorGeradorArquivoTexto 
    {

        IFornecedor _tela;
        private LayoutArquivo _layoutSellOut;
        private LayoutArquivo _layoutIndirectCostumer;


        public ControladorGeradorArquivoTexto(JalteTia.Apresentacao.Interfaces.ITela tela)


            : base(tela)
        {

                // Each layout is loaded from the file name of its ETipoArquivo entry.
                LayoutSellOut = new LayoutArquivo(BRIREVAN.FachadaPersistencia.Utilitarios.ETipoArquivo.SabreSellOut.NomeArquivo);

            LayoutIndirectCostumer = new LayoutArquivo(BRIREVAN.FachadaPersistencia.Utilitarios.ETipoArquivo.SabreIndirectCustomer.NomeArquivo);

        }
        /// <summary>
        /// This constructor leaves both layouts null until they are assigned through the
        /// properties.
        /// </summary>
        public ControladorGeradorArquivoTexto(JalteTia.Apresentacao.Interfaces.ITela tela, bool EhControladorPadrao)
            : base(tela, EhControladorPadrao)
        {
        }

       


        public LayoutArquivo LayoutSellOut
        {
            get { return _layoutSellOut; }
            set { _layoutSellOut = value; }
        }

        public LayoutArquivo LayoutIndirectCostumer
        {
            get { return _layoutIndirectCostumer; }
            set { _layoutIndirectCostumer = value; }
        }



        public IList<IFornecedor> CarregarFornecedores()
        {
            IFachadaFornecedor fachada = CriadorDeFachadas.CrieFachadaFornecedor();
            return fachada.ObtenhaFornecedores();
        }

        public IList<string> CarregarCodigos()
        {
            // Looks up register code 0 in the sell-out layout and returns its Lista, so the codes
            // shown come from that layout file.
            return LayoutSellOut.ObtenhaRegsitroPorCodigo(0).Lista;
        }

    }
}
