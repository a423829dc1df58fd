/*
 * Static factories that ask the inherited generic Crie for an implementation of a search-action
 * interface and return it as AcaoPesquisaAbstrata. Because the conversion uses `as`, an object
 * that does not derive from AcaoPesquisaAbstrata comes back as null instead of throwing.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Utilitarios.Criadores;
using JalteTia.Apresentacao.Pesquisa;
using GalraRex.PrototipoCriador.Interfaces.Acoes;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema.Acoes
{
    public class CriadorAcoesPesquisa : CriadorAbstrato
    {
        public static AcaoPesquisaAbstrata CrieAcaoPesquisaBemImobilizado() {
            return Crie<IActPesquisaBemImobilizado>() as AcaoPesquisaAbstrata;
        }

        public static AcaoPesquisaAbstrata CrieAcaoPesquisaCentroCusto() {
            return Crie<IActPesquisaCentroCusto>() as AcaoPesquisaAbstrata;
        }

        public static AcaoPesquisaAbstrata CrieAcaoPesquisaProduto() 
        {
            return Crie<IActPesquisaProduto>() as AcaoPesquisaAbstrata;
        }
    }
}
