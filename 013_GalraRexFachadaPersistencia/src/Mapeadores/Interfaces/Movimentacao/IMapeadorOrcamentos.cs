namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    /// <summary>
    /// The movement mapper for quotes, as IMapeadorVendas is for sales.
    /// </summary>
    public interface IMapeadorOrcamentos : IMapeadorMovimentacao
    {
    }
}
