/*
 * Contract for stock updates: mark a balance as processed, change a field chosen by ECampoEstoque,
 * and insert or correct a kit's stock.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema;


namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque
{
    public interface IMapeadorEstoque
    {
        bool AtualizaEstoqueProcessado(IBalancoEstoque balanco);
        /// <summary>
        /// Only the first four arguments are required. baixaNegativo defaults to true, and Tela and
        /// numeroMovimento default to placeholder texts. C# compiles these defaults into each call
        /// site, so callers must be rebuilt before a changed default takes effect.
        /// </summary>
        Retorno AtualizarQuantidadeEstoque(ECampoEstoque eCampo, decimal quantidade, string expressao, string codigoProduto, bool baixaNegativo = true, string Tela = "Tela não informada", string numeroMovimento = "Seq. não informada");
        Retorno InsereConsertaEstoqueKit(string CodigoProduto, decimal QuantidadeLancar, decimal QuantidadeEstoque, string Operacao, string Motivo);
    }
}
