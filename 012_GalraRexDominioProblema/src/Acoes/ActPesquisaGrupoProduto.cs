/*
 * Sets up the product group search over IMetadadosGrupoProduto with a code filter and a
 * name-prefix filter, run through the generic search facade.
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
    public class ActPesquisaGrupoProduto : AcaoPesquisaAbstrata, IActPesquisaGrupoProduto
    {
        public ActPesquisaGrupoProduto()
            : base(typeof(IMetadadosGrupoProduto), "116")
        {
            // The slot is quoted here, as in the product, region and cost centre searches, while
            // the client, supplier, brand and seller searches leave it bare.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("8", EPropriedadeGrupoProduto.Codigo, " = '?'", true));

            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("0", EPropriedadeGrupoProduto.Nome, "LIKE '?%'", true));



        }

        public override Type FachadaPesquisa
        {
            get { return typeof(IFachadaPesquisa); }
        }

    }
}
