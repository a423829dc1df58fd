/*
 * A warning shown to the user: a description plus an Alerta flag that marks it as an alert.
 */
namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IRepresentacaoAviso
    {
        bool Alerta { get; }
        string Descricao { get; }
    }
}
