/*
 * Sets up the cost centre search over IMetadadoCentroCusto with a code filter and a name filter,
 * run through the generic search facade.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.Acoes;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Fachadas.Interfaces;

namespace GalraRex.DominioProblema.Acoes
{
    public class ActPesquisaCentroCusto : AcaoPesquisaAbstrata, IActPesquisaCentroCusto
    {
        public ActPesquisaCentroCusto()
            : base(typeof(IMetadadoCentroCusto), "126")
        {
            // The ? sits inside quotes here, while the client and fixed-asset code filters leave
            // it bare.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("8", EPropriedadeCentroCusto.Codigo, " = '?'", true));
            // With SQL LIKE, '%?%' matches the typed text anywhere in the name.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("2", EPropriedadeCentroCusto.Nome, "LIKE '%?%'", true));



        }

        public override Type FachadaPesquisa
        {
            get { return typeof(IFachadaPesquisa); }
        }

    }
}
