/*
 * Declares a class whose only member is an empty parameterless constructor, so it holds no state
 * and performs no work.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Fachada;


namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios
{
    public class AdaptadorRelatorioPedidosPorVendedor
    {
        public AdaptadorRelatorioPedidosPorVendedor()
        {
        }


    }
}
