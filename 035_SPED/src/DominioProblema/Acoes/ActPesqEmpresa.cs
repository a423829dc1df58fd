/*
 * Sets up a company search over IMetadadoEmpresa and declares the filters it offers. The
 * constructor registers each filter with the base class in order, and FachadaPesquisa gives the
 * facade interface type that runs the search.
 */
namespace SPED.DominioProblema.Acoes
{
    using System;
    using JalteTia.Apresentacao.Pesquisa;
    using JalteTia.Fachadas.Interfaces;
    using global::SPED.PrototipoCriador.Interfaces.Acoes;
    using DradaRix.PrototipoCriador.Interfaces.Metadados;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores.Propriedades;
    using DradaRix.PrototipoCriador.Criadores.Acoes;

    /// <summary>
    /// Classe que representa uma ação de pesquisa de empresa 
    /// </summary>
    public class ActPesqEmpresa : AcaoPesquisaAbstrata, IActPesqEmpresa
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public ActPesqEmpresa() : base(typeof(IMetadadoEmpresa), "10")
        {
            base.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("8", EPropriedadeEmpresa.Codigo, "= ?", true));
            // The Nome condition is a LIKE text ending in %, while the Codigo condition above is
            // an equality text.
            base.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("0",  EPropriedadeEmpresa.Nome, "LIKE '?%'", true));
            // Cidade gets a nested city search action in place of a condition text.
            base.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("12", EPropriedadeEmpresa.Cidade, CriadorAcoesPesquisa.CrieAcaoPesquisaCidade())); 
        }

        /// <summary>
        /// Qual fachada será resolvida para pesquisa?
        /// </summary>
        public override Type FachadaPesquisa
        {
            get
            {
                // Returns the interface type itself, not an instance.
                return typeof(IFachadaPesquisa);
            }
        }
    }
}
