namespace GalraRex.DominioProblema.Consultas
{
    /// <summary>
    /// Register types for lookups. Values run from 1 to 39 with no gaps; new entries go at the end.
    /// </summary>
    public enum ETipoCadastro
    {
        Banco = 1,
        Beneficiario = 2,
        ConfiguracaoBoleto = 3,
        ContaCorrente = 4,
        Cliente = 5,
        TipoDocumento = 6,
        PontoLocacao = 7,
        Cidade = 8,
        MensagemBoleto = 9,
        ContaContabil = 10,
        Portador = 11,
        ConfiguracaoSMTP = 12,
        MetaVendas = 13,
        SazonalidadeMetas = 14,
        Funcionario = 15,
        Produto = 16,
        Fornecedor = 17,
        Veiculo = 18,
        Motorista = 19,
        FormaFaturamento = 20,
        UtilizacaoBem = 21,
        BemImobilizado = 22,
        CentroCusto = 23,
        EnderecoEstoque = 24,
        GrupoProduto = 25,
        EstruturaResultados = 26,
        ContasPadrao = 27,
        Rastreabilidade = 28,
        ConfiguracaoImpressao = 29,
        NotificacaoCobranca = 30,
        ConfiguracaoPagamentoAutomatico = 31,
        Usuario = 32,
        PerfilFuncionario = 33,
        Fabricante = 34,
        OperadorLoja = 35,
        Operador = 36,
        DocumentoFinanceiro = 37,
        FechamentoCaixa = 38,
        NotificacaoCobrancaItem = 39,
        // The same registers under the plural names the billing lookups use.
        Bancos = Banco,
        Beneficiarios = Beneficiario,
        ConfiguracoesBoleto = ConfiguracaoBoleto,
        ContasCorrentes = ContaCorrente,
        NotificacaoCobrancas = NotificacaoCobranca
    }

    /// <summary>
    /// Lookup result; the code is text, not a number.
    /// </summary>
    public interface IRetornoConsultaCadastroInterop
    {
        string Codigo { get; set; }
        string Descricao { get; set; }
    }

    /// <summary>
    /// Lookup offered to a host through interop: the type of register as its number in text.
    /// </summary>
    public interface IUtilitarioConsultaInterop
    {
        IRetornoConsultaCadastroInterop Consultar(string tipoCadastro);
    }

  
}
