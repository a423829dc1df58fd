namespace JalteTia.Utilitarios.UtilitarioColecoes.Interfaces
{
    /// <summary>
    /// A store of values under an index and an optional subindex.
    /// </summary>
    public interface IUtilitarioColecao
    {
        bool AdicioneItem(object valor, string chave);
        bool AdicioneItem(object valor, string chave, string subchave);
        IValor ObtenhaValor(string chave, string subchave);
        IValor[] ObtenhaValores(string chave);
        int ObtenhaQuantidade();
        string[] ObtenhaChavesSimples();
        string[] ObtenhaSubchaves();
        string[] ObtenhaChavesCompostas();
    }
}
