/*
 * Sets up the supplier search over IMetadadosFornecedor with an exact code filter and a prefix
 * filter on RazaoSocial, run through the generic search facade.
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
    public class actPesquisaFornecedor : AcaoPesquisaAbstrata, IActPesquisaFornecedor
    {
        public actPesquisaFornecedor()
            : base(typeof(IMetadadosFornecedor), "41")
        {
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("8", EPropriedadeFornecedor.Codigo, " = ?", true));

            // This search matches RazaoSocial, not a Nome property as the name filters of the
            // other search actions here do.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("0", EPropriedadeFornecedor.RazaoSocial, "LIKE '?%'", true));

        }

        public override Type FachadaPesquisa
        {
            get { return typeof(IFachadaPesquisa); }
        }

    }
}
