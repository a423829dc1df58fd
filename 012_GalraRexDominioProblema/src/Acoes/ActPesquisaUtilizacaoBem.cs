/*
 * Sets up the asset-use search over IMetadadosUtilizacaoBem. Code and useful life match exactly
 * and the function matches anywhere in its text. The fixed-asset and cost centre filters each
 * carry a nested search action from CriadorAcoesPesquisa.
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
    public class ActPesquisaUtilizacaoBem : AcaoPesquisaAbstrata, IActPesquisaUtilizacaoBem
    {
        public ActPesquisaUtilizacaoBem()
            : base(typeof(IMetadadosUtilizacaoBem), "117")
        {
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("8", EPropriedadeUtilizacaoBem.Codigo, " = ?", true));

            // '%?%' finds the typed text anywhere in the function, so "motor" matches "Troca de
            // motor".
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("119", EPropriedadeUtilizacaoBem.FuncaoBem, "LIKE '%?%'", true));
            // Useful life is compared for equality, so entering 5 finds only uses whose VidaUtil
            // is 5.
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("120", EPropriedadeUtilizacaoBem.VidaUtil, "= ?", true));
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("121", EPropriedadeUtilizacaoBem.BemImobilizado, CriadorAcoesPesquisa.CrieAcaoPesquisaBemImobilizado()));
            this.AdicioneObjetoPesquisa(new ObjetoPesquisaFiltro("122", EPropriedadeUtilizacaoBem.CentroCusto, CriadorAcoesPesquisa.CrieAcaoPesquisaCentroCusto()));



        }

        public override Type FachadaPesquisa
        {
            get { return typeof(IFachadaPesquisa); }
        }

    }
}
