/*
 * Gives read access to registry records. Most types get a lookup by key that returns one object
 * and a query that takes a ConsultaCadastros and returns a RetornoConsulta of that type. Each
 * method creates its own mapper, makes one call and hands the result back without checks or
 * conversion, so the class keeps no state and its methods can be called in any order. A few
 * methods add a narrower lookup, such as a city by company, a ledger account by document type, or
 * a vehicle check by uf.
 */
using System;
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Papel;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Tributacao;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.FachadaPersistencia.Mapeadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Email;
using GalraRex.FachadaPersistencia.Mapeadores;
using CentroCusto = GalraRex.DominioProblema.Cadastros.CentroCusto;
using MapeadorCentroCusto = GalraRex.FachadaPersistencia.Mapeadores.Cadastros.MapeadorCentroCusto;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    
    /// <summary>
    /// Four types share one method name for both forms and are told apart only by parameter type:
    /// ObterFuncionario, ObterEnderecoEstoque, ObterGrupoProduto and ObterConfiguracaoImpressao.
    /// Passing a ConsultaCadastros selects the list query, and passing a key selects the single
    /// record.
    /// </summary>
    public class FachadaConsultaCadastroGeral
    {
        #region "MÉTODOS CLIENTE"
        /// <summary>
        /// The key goes straight to ObterRegistro. For an unknown code, the caller gets whatever
        /// the mapper returns, as no null check happens here.
        /// </summary>
        public Cliente ObterCliente(long codigo)
        {
            return new MapeadorCliente().ObterRegistro(codigo);
        }
        /// <summary>
        /// The consulta object carries the search criteria, and this method neither reads nor
        /// alters it before the mapper gets it.
        /// </summary>
        public RetornoConsulta<Cliente> ObterClientes(ConsultaCadastros consulta)
        {
            return new MapeadorCliente().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Tipo de Documento"
        public TipoDocumento ObterTipoDocumento(long codigo)
        {
            return new MapeadorTipoDocumento().ObterRegistro(codigo);
        }
        public RetornoConsulta<TipoDocumento> ObterTiposDocumento(ConsultaCadastros consulta)
        {
            return new MapeadorTipoDocumento().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Ponto Locação"
        public PontoLocacao ObterPontoLocacao(long codigo)
        {
            return new MapeadorPontoLocacao().ObterRegistro(codigo);
        }
        public RetornoConsulta<PontoLocacao> ObterPontosLocacao(ConsultaCadastros consulta)
        {
            return new MapeadorPontoLocacao().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Cidade"
        public Cidade ObterCidade(long codigo)
        {
            return new MapeadorCidade().ObterRegistro(codigo);
        }
        /// <summary>
        /// Takes a company code, not a city code, and calls a dedicated mapper method instead of
        /// ObterRegistro. ObterCidade(long) is the lookup by the city's own code.
        /// </summary>
        public Cidade ObterCidadeDaEmpresa(long codigoEmpresa)
        {
            return new MapeadorCidade().ObterCidadeDaEmpresa(codigoEmpresa);
        }
        public RetornoConsulta<Cidade> ObterCidades(ConsultaCadastros consulta)
        {
            return new MapeadorCidade().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Endereco"
        public Endereco ObterEndereco(long codigo)
        {
            return new MapeadorEndereco().ObterRegistro(codigo);
        }
        public RetornoConsulta<Endereco> ObterEnderecos(ConsultaCadastros consulta)
        {
            return new MapeadorEndereco().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos ContaContabil"
        /// <summary>
        /// Looks up by string code through the generic ObterRegistro. This is the same key type
        /// that DestruirContaContabil takes in FachadaCadastroGeral.
        /// </summary>
        public ContaContabil ObterContaContabil(string codigo)
        {
            return new MapeadorContaContabil().ObterRegistro(codigo);
        }

        /// <summary>
        /// This long overload calls a different mapper method, ObterContaContabil, instead of
        /// ObterRegistro. An integer argument such as 5 binds here, while "5" binds to the string
        /// overload above, so the two take different mapper paths.
        /// </summary>
        public ContaContabil ObterContaContabil(long codigo)
        {
            return new MapeadorContaContabil().ObterContaContabil(codigo);
        }

        /// <summary>
        /// Finds the account tied to a TipoDocumento code. ObterTipoDocumento(long) returns the
        /// document type itself.
        /// </summary>
        public ContaContabil ObterContaContabilPorTipoDocumento(long tipoDocumento)
        {
            return new MapeadorContaContabil().ObterRegistroPorTipoDocumento(tipoDocumento);
        }

        public RetornoConsulta<ContaContabil> ObterContasContabil(ConsultaCadastros consulta)
        {
            return new MapeadorContaContabil().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Portador"
        public Portador ObterPortador(long codigo)
        {
            return new MapeadorPortador().ObterRegistro(codigo);
        }
        public RetornoConsulta<Portador> ObterPortadores(ConsultaCadastros consulta)
        {
            return new MapeadorPortador().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos SMTP"
        public ConfiguracaoSMTP ObterConfiguracaoSMTP(long codigo)
        {
            return new MapeadorConfiguracaoSMTP().ObterRegistro(codigo);
        }
        /// <summary>
        /// Takes no argument, so the mapper alone selects which ConfiguracaoSMTP is returned for
        /// boletos.
        /// </summary>
        public ConfiguracaoSMTP ObterConfiguracaoSMTPPadraoBoleto()
        {
            return new MapeadorConfiguracaoSMTP().ObterConfiguracaoSMTPPadraoBoleto();
        }
        public RetornoConsulta<ConfiguracaoSMTP> ObterConfiguracoesSMTP(ConsultaCadastros consulta)
        {
            return new MapeadorConfiguracaoSMTP().ObterRegistros(consulta);
        }
        #endregion

        #region "MÉTODOS FUNCIONARIO"
        /// <summary>
        /// This method and the next share the name ObterFuncionario. The query overload returns a
        /// RetornoConsulta of Funcionario despite its singular name.
        /// </summary>
        public Funcionario ObterFuncionario(long codigo)
        {
            return new MapeadorFuncionario().ObterRegistro(codigo);
        }
        public RetornoConsulta<Funcionario> ObterFuncionario(ConsultaCadastros consulta)
        {
            return new MapeadorFuncionario().ObterRegistros(consulta);
        }
        #endregion

        #region "MÉTODOS Fornecedor"
        public Fornecedor ObterFornecedor(long codigo)
        {
            return new MapeadorFornecedor().ObterRegistro(codigo);
        }
        public RetornoConsulta<Fornecedor> ObterFornecedores(ConsultaCadastros consulta)
        {
            return new MapeadorFornecedor().ObterRegistros(consulta);
        }
        #endregion

        #region "MÉTODOS PRODUTO"
        /// <summary>
        /// Products are keyed by string, while most types in this class use long.
        /// </summary>
        public Produto ObterProduto(string codigo)
        {
            return new MapeadorProduto().ObterRegistro(codigo);
        }

        /// <summary>
        /// Uses the same string key as ObterProduto but calls a separate mapper method,
        /// ObterProdutoComUnidade.
        /// </summary>
        public Produto ObterProdutoComUnidade(string codigo)
        {
            return new MapeadorProduto().ObterProdutoComUnidade(codigo);
        }

        /// <summary>
        /// The list query calls ObterProdutosCompleto, whereas every other query method in this
        /// class calls ObterRegistros.
        /// </summary>
        public RetornoConsulta<Produto> ObterProdutos(ConsultaCadastros consulta)
        {
            return new MapeadorProduto().ObterProdutosCompleto(consulta);
        }
        #endregion

        #region "Métodos Veiculo"
        public Veiculo ObterVeiculo(long codigo)
        {
            return new MapeadorVeiculo().ObterRegistro(codigo);
        }

        /// <summary>
        /// Unlike the other Obter methods, this one returns a Retorno and takes both the vehicle
        /// code and a uf string. Neither value is checked before the mapper call.
        /// </summary>
        public Retorno VerificaVeiculoEmTransitoMdFe(long codigo, String uf)
        {
            return new MapeadorVeiculo().VerificaVeiculoEmTransitoMdFe(codigo, uf);
        }

        public RetornoConsulta<Veiculo> ObterVeiculos(ConsultaCadastros consulta)
        {
            return new MapeadorVeiculo().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Motorista"
        public Motorista ObterMotorista(long codigo)
        {
            return new MapeadorMotorista().ObterRegistro(codigo);
        }
        public RetornoConsulta<Motorista> ObterMotoristas(ConsultaCadastros consulta)
        {
            return new MapeadorMotorista().ObterRegistros(consulta);
        }
        #endregion
        
        #region "Metodos Forma Faturamento"
        public FormaFaturamento ObterFormaFaturamento(long codigo)
        {
            return new MapeadorFormaFaturamento().ObterRegistro(codigo);
        }

        public RetornoConsulta<FormaFaturamento> ObterFormasFaturamento(ConsultaCadastros consulta)
        {
            return new MapeadorFormaFaturamento().ObterRegistros(consulta);
        }
        #endregion
        
        #region "Métodos Utilização do bem"
        public UtilizacaoBem ObterUtilizacaoBem(long codigo)
        {
            return new MapeadorUtilizacaoBem().ObterRegistro(codigo);
        }

        /// <summary>
        /// The method is spelled ObterUtilizaoBemProduto, while the mapper method is
        /// ObterUtilizacaoBemProduto. It takes a string code, unlike the long key of
        /// ObterUtilizacaoBem.
        /// </summary>
        public UtilizacaoBem ObterUtilizaoBemProduto(string codigo)
        {
            return new MapeadorUtilizacaoBem().ObterUtilizacaoBemProduto(codigo);
        }

        public RetornoConsulta<UtilizacaoBem> ObterUtilizacoesBem(ConsultaCadastros consulta)
        {
            return new MapeadorUtilizacaoBem().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Bem Imobilizado"
        public Bemimobilizado ObterBemImobilizado(long codigo)
        {
            return new MapeadorBemImobilizado().ObterRegistro(codigo);
        }
        public RetornoConsulta<Bemimobilizado> ObterBensImobilizados(ConsultaCadastros consulta)
        {
            return new MapeadorBemImobilizado().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos CentroCusto"
        /// <summary>
        /// CentroCusto and MapeadorCentroCusto are bound by the using aliases at the top of the
        /// file to the Cadastros namespaces. These two methods therefore resolve to those types.
        /// </summary>
        public CentroCusto ObterCentroCusto(long codigo)
        {
            return new MapeadorCentroCusto().ObterRegistro(codigo);
        }
        public RetornoConsulta<CentroCusto> ObterCentrosCusto(ConsultaCadastros consulta)
        {
            return new MapeadorCentroCusto().ObterRegistros(consulta);
        }
        #endregion

        #region "MÉTODOS EnderecoEstoque"
        public EnderecoEstoque ObterEnderecoEstoque(long codigo)
        {
            return new MapeadorEnderecoEstoque().ObterRegistro(codigo);
        }
        public RetornoConsulta<EnderecoEstoque> ObterEnderecoEstoque(ConsultaCadastros consulta)
        {
            return new MapeadorEnderecoEstoque().ObterRegistros(consulta);
        }
        #endregion

        #region "MÉTODOS GRUPO PRODUTO"
        /// <summary>
        /// Product groups are keyed by string, like products.
        /// </summary>
        public GrupoProduto ObterGrupoProduto(string codigo)
        {
            return new MapeadorGrupoProduto().ObterRegistro(codigo);
        }
        public RetornoConsulta<GrupoProduto> ObterGrupoProduto(ConsultaCadastros consulta)
        {
            return new MapeadorGrupoProduto().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Estruturas de Resultados"
        public EstruturaResultados ObterEstruturaResultados(long codigo)
        {
            return new MapeadorEstruturasResultados().ObterRegistro(codigo);
        }
        public RetornoConsulta<EstruturaResultados> ObterEstruturasResultados(ConsultaCadastros consulta)
        {
            return new MapeadorEstruturasResultados().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Empresa"
        public Empresa ObterEmpresa(long codigo)
        {
            return new MapeadorEmpresa().ObterRegistro(codigo);
        }
        public RetornoConsulta<Empresa> ObterEmpresas(ConsultaCadastros consulta)
        {
            return new MapeadorEmpresa().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Rastreabilidade"
        public Rastreabilidade ObterRastreabilidade(long codigo)
        {
            return new MapeadorRastreabilidade().ObterRegistro(codigo);
        }
        public RetornoConsulta<Rastreabilidade> ObterRastreabilidades(ConsultaCadastros consulta)
        {
            return new MapeadorRastreabilidade().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Configuração de Impressão"
        public ConfiguracaoImpressao ObterConfiguracaoImpressao(long codigo)
        {
            return new MapeadorConfiguracaoImpressao().ObterRegistro(codigo);
        }
        public RetornoConsulta<ConfiguracaoImpressao> ObterConfiguracaoImpressao(ConsultaCadastros consulta)
        {
            return new MapeadorConfiguracaoImpressao().ObterRegistros(consulta);
        }
        #endregion

        #region "Métodos Usuario"
        /// <summary>
        /// Usuario has only the list query in this class, with no single lookup by key.
        /// </summary>
        public RetornoConsulta<Usuario> ObterUsuario(ConsultaCadastros consulta)
        {
            return new MapeadorUsuario().ObterRegistros(consulta);
        }
        #endregion
    }
}
