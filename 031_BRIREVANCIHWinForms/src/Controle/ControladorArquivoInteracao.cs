/*
 * Presentation controller for the scale interaction file screen. It loads all product groups into
 * the screen, then loads the products of the chosen groups, and finally generates the file through
 * MotoGeradorArquivoInteracaoBalanca. Every screen call casts the base class's _tela to
 * IGeradorArquivoInteracao. The screen passed to the constructor must therefore implement that
 * interface; otherwise the cast yields null and the call throws NullReferenceException. The usual
 * order is InicializarComponentesGeradorArquivoInteracao, then PreencharComponentesGridProduto,
 * then GerarArquivoInteracaoBalanca.
 */
using System.Collections.Generic;
 
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao;
using BRIREVAN.FachadaPersistencia.Criadores;
using BRIREVAN.FachadaPersistencia.Fachada;
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.CIH_WinForms.Controles.interfaces;
using BRIREVAN.CIH_WinForms.CIH.interfaces;
using BRIREVAN.CIH_WinForms.Ferramentas;

namespace BRIREVAN.CIH_WinForms.Controle
{
    public class ControladorArquivoInteracao: ControladorAbstratoApresentacao , IControladorArquivoInteracao
    {

        private IProduto produto = new Produto();
        /// <summary>
        /// Holds the last group given to AtribuirItemSelecionado and starts as a new GrupoProduto,
        /// so it is not null before that call unless null is passed.
        /// </summary>
        private IGrupoProduto _grupoProduto = new GrupoProduto();



        public ControladorArquivoInteracao(JalteTia.Apresentacao.Interfaces.ITela tela)
            : base(tela)
        {

        }

        public ControladorArquivoInteracao(JalteTia.Apresentacao.Interfaces.ITela tela, bool EhControladorPadrao)
            : base(tela, EhControladorPadrao)
        {
        }

        public void InicializarComponentesGeradorArquivoInteracao()
        {
            // All product groups come from the group facade and are assigned to the screen's
            // DadosGrade.
            IFachadaGrupoProduto fachada = CriadorDeFachadas.CrieFachadaGrupoProduto();
            (this._tela as BRIREVAN.CIH_WinForms.CIH.interfaces.IGeradorArquivoInteracao).DadosGrade = fachada.ObtenhaTodosGrupoProduto();
        }
        public void PreencharComponentesGridProduto(IList<IGrupoProduto> itensSelecionados)
        {
            // The product facade is asked for the products of the given groups, and the result is
            // assigned to the screen's DadosGradeProduto.
            IFachadaProduto fachada = CriadorDeFachadas.CrieFachadaProduto();
            (this._tela as BRIREVAN.CIH_WinForms.CIH.interfaces.IGeradorArquivoInteracao).DadosGradeProduto = fachada.ObtenhaTodosProduto(itensSelecionados);
        }

        public void LimparGridProdutos()
        {
            (this._tela as BRIREVAN.CIH_WinForms.CIH.interfaces.IGeradorArquivoInteracao).LimparGrid();
        }
       
        public void AtribuirItemSelecionado(IGrupoProduto grupoProduto)
        {
            this._grupoProduto = grupoProduto;
        }

        public void GerarArquivoInteracaoBalanca(IList<IProduto> produtosSelecionados)
        {
            // The engine is built for the Sabre type, which picks both the layout and the output
            // file name.
            MotoGeradorArquivoInteracaoBalanca moto = new MotoGeradorArquivoInteracaoBalanca( FachadaPersistencia.Utilitarios.ETipoArquivoInteracaoBalanca.SabreGeradorArquivoInteracaoBalanca);

            // The file is written first; if writing throws, the grid is not cleared and no success
            // message appears.
            moto.GerarArquivoInteracaoBalanca(produtosSelecionados);
            (this._tela as BRIREVAN.CIH_WinForms.CIH.interfaces.IGeradorArquivoInteracao).LimparGrid();

            GerenciadorMensagem.Instancia.PubliqueMensagem("Concluído", "\t O Arquivo Foi Gerado com Sucesso!\r\n\r\n ",
                    JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA);



        }
    }
}
