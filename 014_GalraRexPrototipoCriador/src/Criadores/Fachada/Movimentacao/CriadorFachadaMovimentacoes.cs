/*
 * An empty class: no members, and unlike its neighbours no CriadorAbstrato base.
 */
namespace GalraRex.PrototipoCriador.Criadores.Fachada.Movimentacao
{
    public class CriadorFachadaMovimentacoes
    {
    }
}
