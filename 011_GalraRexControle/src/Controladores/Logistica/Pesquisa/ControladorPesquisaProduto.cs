/*
 * Runs a product search from the text in the component txtCriterio and the screen's filter type. A
 * null result leaves the screen unchanged, while any list, including an empty one, replaces the
 * grid items and moves focus to the grid.
 */
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Collections.Generic;

namespace GalraRex.Controle.Controladores.Logistica.Pesquisa
{
    public class ControladorPesquisaProduto : ControladorAbstratoApresentacao, IControladorPesquisaProduto
    {
        public ControladorPesquisaProduto(ITela tela) 
            : base(tela)
        {
        }
        public ControladorPesquisaProduto(ITela tela, bool EhControladorPadrao) 
            : base(tela, EhControladorPadrao)
        {
        }
        public void PesquisaProduto()
        {
            IFachadaProduto fachadaPesquisa = CriadorFachadaProduto.CrieFachadaProduto();
            
                // The screen must implement IPesquisaProduto; otherwise the cast throws
                // InvalidCastException.
                IList<IProduto> produtos = fachadaPesquisa.ObtenhaProdutos(ObtenhaComponente("txtCriterio").Valor, ((IPesquisaProduto)_tela).TipoFiltro());
                    if(produtos != null)
                        {
                            ((IPesquisaProduto)_tela).ItensProduto = produtos;
                            ((IPesquisaProduto)_tela).SetFocusGrade();
                        }
        }
    }
}
