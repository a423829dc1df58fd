namespace SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// The quantity of a movement item that goes to or from one stock location.
    /// </summary>
    public interface IEnderecoEstoqueMovimentacao
    {
        long Codigo { get; set; }
        long Empresa { get; set; }
        string Produto { get; set; }
        long EnderecoEstoque { get; set; }
        string DescricaoEndereco { get; set; }
        string TipoMovimento { get; set; }
        long CodigoItem { get; set; }
        double Quantidade { get; set; }
        double QuantidadeAlterada { get; set; }
    }
}
