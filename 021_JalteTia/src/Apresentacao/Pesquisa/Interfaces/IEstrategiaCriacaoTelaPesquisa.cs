namespace JalteTia.Apresentacao.Pesquisa.Interfaces
{
    /// <summary>
    /// Strategy that creates the search screen of one presentation kind (Windows or web).
    /// </summary>
    public interface IEstrategiaCriacaoTelaPesquisa
    {
    }
}
