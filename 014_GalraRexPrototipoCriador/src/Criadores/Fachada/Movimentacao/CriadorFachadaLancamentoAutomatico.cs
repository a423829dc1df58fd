/*
 * Its one static method, named with Cria rather than Crie, returns an IFachadaLancamentoAutomatico
 * through the inherited generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;

namespace GalraRex.PrototipoCriador.Criadores.Fachada.Movimentacao
{
    public class CriadorFachadaLancamentoAutomatico : CriadorAbstrato
    {
        public static IFachadaLancamentoAutomatico CriaFachadaLancamentoAutomatico()
        {
            return Crie<IFachadaLancamentoAutomatico>();
        }
    }
}
