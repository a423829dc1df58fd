/*
 * Runs a service search from the text in the component txtCriterio and the screen's filter type. A
 * null result leaves the screen unchanged, while any list, including an empty one, replaces the
 * grid items and moves focus to the grid.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Collections.Generic;

namespace GalraRex.Controle.Controladores.Logistica.Pesquisa
{
    public class ControladorPesquisaServico : ControladorAbstratoApresentacao, IControladorPesquisaServico
    {
        public ControladorPesquisaServico(ITela tela)
            : base(tela)
        {
        }
        public ControladorPesquisaServico(ITela tela, bool EhControladorPadrao)
            : base(tela, EhControladorPadrao)
        {
        }
        public void PesquiseServico()
        {
            IFachadaServico fachadaPesquisa = CriadorFachadaServico.CrieFachadaServico();

            // The screen must implement IPesquisaServico; otherwise the cast throws
            // InvalidCastException.
            IList<IServicoGrade> servicos = fachadaPesquisa.ObtenhaServicos(ObtenhaComponente("txtCriterio").Valor, ((IPesquisaServico)_tela).TipoFiltro());
                if (servicos != null)
                    {
                        ((IPesquisaServico)_tela).ItensServico = servicos;
                        ((IPesquisaServico)_tela).SetFocusGrade();
                    }
        }
    }
}
