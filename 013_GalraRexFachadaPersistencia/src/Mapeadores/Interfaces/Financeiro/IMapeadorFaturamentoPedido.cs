/*
 * Contract to save an IFaturamentoPedido and get a long back, read the ICredencial tied to a
 * pedido's last billing, and delete billing for an IPedido.
 */
using JalteTia.Seguranca.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorFaturamentoPedido
    {
        long Salve(IFaturamentoPedido faturamento);
        ICredencial ObtenhaUsuarioUltimoFaturamentoPedido(long pedido);
        bool ExcluirFaturamento(IPedido pedido);
    }
}
