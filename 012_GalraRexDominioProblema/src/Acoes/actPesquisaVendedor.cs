/*
 * Sets up the seller search over IMetadadosVendedor with an exact code filter and a name-prefix
 * filter, run through the generic search facade.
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
    public class actPesquisaVendedor : AcaoPesquisaAbstrata, IActPesquisaVendedor
    {
        public actPesquisaVendedor()
            : base(typeof(IMetadadosVendedor), "44")
        {
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("8", EPropriedadeVendedor.Codigo, " = ?", true));

            // "?%" anchors the match at the start, so "Ven" finds "Vendas Sul" but not "Eventos".
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("0", EPropriedadeVendedor.Nome, "LIKE '?%'", true));



        }

        public override Type FachadaPesquisa
        {
            get { return typeof(IFachadaPesquisa); }
        }

    }
}
