/*
 * Groups the settings for one connection as plain string properties: server address, port, login,
 * database names, printer names per document kind, cash register and several type and display
 * flags. It has no logic, attributes or interface, so each value is stored and returned exactly as
 * assigned, and numbers and flags arrive as text.
 */
namespace GalraRex.DominioProblema
{
    public class ConexaoMDB
    {
        public string Codigo { get; set; }
        public string Empresa { get; set; }
        public string Ip { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string BancoDados { get; set; }
        public string BDConfig { get; set; }
        public string ImpressoraPedido { get; set; }
        public string ImpressoraNotas { get; set; }
        public string ImpressoraEstoquista { get; set; }
        public string ImpressoraFatura { get; set; }
        public string ImpressoraOrcamento { get; set; }
        public string ImpressoraBoletoVenda { get; set; }
        public string ConexaoFilial { get; set; }
        public string TipoBD { get; set; }
        public string Caixa { get; set; }
        public string TipoSabre { get; set; }
        public string TintaPedido { get; set; }
        /// <summary>
        /// Porta is text like every other member, so numeric use needs parsing by the reader.
        /// </summary>
        public string Porta { get; set; }
        public string Master { get; set; }
        public string ImpCodigo { get; set; }
        public string ImpressoraNotaServico { get; set; }
        public string CaixaFatura { get; set; }
        public string FundoPersonalizado { get; set; }
        public string TipoConexao { get; set; }
        public string ProcessaEstoqueBackup { get; set; }
        public string ImpressoraPadrao { get; set; }
        public string JatoTintaPadrao { get; set; }
        public string ImpressaoPDF { get; set; }
    }
}
