/*
 * Searches billing methods for a lookup screen, using the txtCriterio component's text and the
 * screen's filter type, and shows the results in the screen's grid.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Controladores.Tributacao
{
    public class ControladorPesquisaFormaFaturamento : ControladorAbstratoApresentacao, IControladorPesquisaFormaFaturamento
    {
        public ControladorPesquisaFormaFaturamento(ITela tela) : base(tela)
        {
        }

        public ControladorPesquisaFormaFaturamento(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao)
        {
        }

        public void PesquiseFormaFaturamento()
        {
            IFachadaFormaFaturamento fachada = CriadorFachadaConceitosTributacao.CrieFachadaFormaFaturamento();

            // The screen is cast to IPesquisaFormaFaturamento each time it is used, so a screen
            // without that interface fails at search time, not at construction.
            IList<IFormaFaturamentoGrade> formas = fachada.ObtenhaFormasDeFaturamento(ObtenhaComponente("txtCriterio").Valor, ((IPesquisaFormaFaturamento)_tela).TipoFiltro());

            // A null result leaves the grid and focus unchanged, while an empty list still
            // replaces the grid.
            if (formas != null)
            {
                ((IPesquisaFormaFaturamento)_tela).ItensFormaFaturamento = formas;
                ((IPesquisaFormaFaturamento)_tela).SetFocusGrade();
            }
        }
    }
}
