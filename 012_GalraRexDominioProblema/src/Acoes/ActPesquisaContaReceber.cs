/*
 * Sets up the receivables search over IMetadadosContaReceber. Document and duplicate numbers match
 * exactly, while third-party name, client and CNPJ match by prefix. The generic search facade runs
 * it.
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
    public class ActPesquisaContaReceber : AcaoPesquisaAbstrata, IActPesquisaContaReceber
    {
        public ActPesquisaContaReceber()
            : base(typeof(IMetadadosContaReceber), "56")
        {
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("57", EPropriedadeContaReceber.NumeroDocumento, " = ?", true));
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("58", EPropriedadeContaReceber.NumeroDuplicata, " = ?", true));
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("59", EPropriedadeContaReceber.NomeDoTerceiro, "LIKE '?%'", true));
            // The client is filtered by a LIKE prefix on text, not by a nested client search
            // action like the one the fixed-asset search gives its product filter.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("60", EPropriedadeContaReceber.Cliente, "LIKE '?%'", true));
            // With a prefix match, a partial CNPJ typed from its start finds titles, but digits
            // taken from its middle do not.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("61", EPropriedadeContaReceber.CnpjTerceiro, "LIKE '?%'", true));


        }

        public override Type FachadaPesquisa
        {
            get { return typeof(IFachadaPesquisa); }
        }

    }
}
