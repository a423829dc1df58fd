/*
 * Static factories for the company and city search actions: each passes a search interface type to
 * the inherited Crie<T> and casts the result with as, which gives null instead of throwing when
 * the object is not an AcaoPesquisaAbstrata.
 */
using DradaRix.PrototipoCriador.Interfaces.Acoes;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.Acoes
{
    public class CriadorAcoesPesquisa : CriadorAbstrato
    {
        public static AcaoPesquisaAbstrata CrieAcaoPesquisaEmpresa()
        {
            return Crie<IActPesquisaEmpresa>() as AcaoPesquisaAbstrata;
        }

        public static AcaoPesquisaAbstrata CrieAcaoPesquisaCidade()
        {
            return Crie<IActPesquisaCidade>() as AcaoPesquisaAbstrata;
        }
    }
}
