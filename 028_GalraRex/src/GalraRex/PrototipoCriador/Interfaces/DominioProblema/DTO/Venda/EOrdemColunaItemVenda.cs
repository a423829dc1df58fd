/*
 * Column order for sold-item listings. Each value is set explicitly, so a stored or sent 2 always
 * maps to DATA_ULTIMA_COMPRA, even if the members are reordered.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda
{
    public enum EOrdemColunaItemVenda
    {
        CODIGO                      = 0,
        NOME                        = 1,
        DATA_ULTIMA_COMPRA          = 2,
        QUANTIDADE_ULTIMA_COMPRA    = 3,
        QUANTIDADE_COMPRAS          = 4,
        VALOR_ULTIMA_COMPRA         = 5
    }

}
