/*
 * Legacy parameter set that holds decimal-place counts for general, stock, cost and sale values,
 * plus behaviour flags. Note that TrabalhacomSubCodigo and SeparadorCodigoProduto are bytes, not
 * bools or chars.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IParametroLegado
    {
        int casasdecimais { get; set; }
        byte TrabalhacomSubCodigo { get; set; } 
        byte SeparadorCodigoProduto { get; set; }
        bool UtilizaReplicacaoCadastros { get; set; }
        int CasasDecimaisEstoque { get; set; }
        int CasasDecimaisCusto { get; set; }
        int CasasDecimaisVenda { get; set; }
        bool BaixaEstoqueNegativo { get; set; }
        bool UtilizaEnderecoEstoque { get; set; }
    }
}
