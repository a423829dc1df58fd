/*
 * Sets up the fixed-asset search over IMetadadoBemImobilizado. The constructor registers its
 * filters on the base search action, and FachadaPesquisa names the facade interface that runs the
 * search.
 */
using System;
using GalraRex.PrototipoCriador.Criadores.DominioProblema.Acoes;
using GalraRex.PrototipoCriador.Interfaces.Acoes;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Fachadas.Interfaces;

namespace GalraRex.DominioProblema.Acoes
{
    public class ActPesquisaBemImobilizado : AcaoPesquisaAbstrata, IActPesquisaBemImobilizado
    {
        public ActPesquisaBemImobilizado()
            : base(typeof(IMetadadoBemImobilizado), "123")
        {

            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("8", EPropriedadeBemImobilizado.Codigo, " = ?", true));

            // The product filter is given a nested search action from CriadorAcoesPesquisa, where
            // the code filter has a condition text.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("124", EPropriedadeBemImobilizado.Produto, CriadorAcoesPesquisa.CrieAcaoPesquisaProduto()));


        }

        public override Type FachadaPesquisa
        {
            get { return typeof(IFachadaPesquisa); }
        }

    }
}
