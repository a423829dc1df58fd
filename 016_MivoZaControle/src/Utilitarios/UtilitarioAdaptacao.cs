/*
 * Static, stateless mappers between the domain entities and the BoletoConector adapter types, in
 * both directions. Outbound, ConverterBoletoParaAdapter composes the beneficiary, payer and
 * message converters, fills the remaining fields and then calls ConsolidarBoleto.
 * ConverterConfiguracaoParaAdapter reuses the beneficiary converter. Inbound,
 * ConverterAdapterParaRetornoCobranca builds a boleto, which builds a payer, which builds an
 * address. Every method creates fresh objects and copies values field by field without validation.
 * Null nested objects raise NullReferenceException wherever they are dereferenced.
 */
using System.Collections.Generic;
using BoletoConector.Adapters;
using MivoZa.DominioProblema.Entidades;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Papel;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Utilitarios;
using BoletoConector.Utilitarios;
using Boleto = MivoZa.DominioProblema.Entidades.Boleto;

namespace MivoZa.Controle.Utilitarios
{
    /// <summary>
    /// Declared abstract and holds only static members, so it is used only through its static
    /// methods.
    /// </summary>
    public abstract class UtilitarioAdaptacao
    {
        /// <summary>
        /// The bank code is read through Beneficiario.ContaCorrente.Banco. Configuration,
        /// beneficiary, account and bank must all be non-null, or this throws.
        /// </summary>
        public static ConfiguracaoAdapter ConverterConfiguracaoParaAdapter(ConfiguracaoBoleto configuracao)
        {
            ConfiguracaoAdapter adapter = new ConfiguracaoAdapter();
            // The beneficiary is converted with the same method used for individual boletos, so
            // both paths fill the beneficiary identically.
            adapter.Beneficiario = ConverterBeneficiarioParaAdapter(configuracao.Beneficiario);
            adapter.CodigoBanco = configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco;
            adapter.ProximoNossoNumero = configuracao.ProximoNossoNumero;
            adapter.InicioNossoNumero = configuracao.InicioNossoNumero;
            adapter.FimNossoNumero = configuracao.FimNossoNumero;
            adapter.SequenciaArquivoRemessa = configuracao.SequenciaArquivoRemessa;
            adapter.Carteira = configuracao.Carteira;
            adapter.VariacaoCarteira = configuracao.VariacaoCarteira;
            adapter.Especie = configuracao.Especie;
            adapter.Aceite = configuracao.Aceite;
            adapter.LeiauteRemessa = configuracao.LeiauteRemessa;
            adapter.LeiauteRetorno = configuracao.LeiauteRetorno;
            adapter.DiretorioArquivoRemessa = configuracao.DiretorioArquivoRemessa;
            adapter.DiretorioArquivoRetorno = configuracao.DiretorioArquivoRetorno;
            adapter.DiretorioArquivoBoleto = configuracao.DiretorioArquivoBoleto;
            adapter.LocalPagamento = configuracao.LocalPagamento;
            adapter.ComprovanteEntregaVenda = configuracao.ComprovanteEntregaVenda;
            adapter.ComprovanteEntregaComum = configuracao.ComprovanteEntregaComum;
            adapter.ReciboPagadorVenda = configuracao.ReciboPagadorVenda;
            adapter.ReciboPagadorComum = configuracao.ReciboPagadorComum;
            adapter.FormatoCarneVenda = configuracao.FormatoCarneVenda;
            adapter.FormatoCarneComum = configuracao.FormatoCarneComum;
            adapter.VersaoLayoutArquivoRemessa = configuracao.VersaoLayoutArquivoRemessa;

            return adapter;
        }

        /// <summary>
        /// Requires a non-null ContaCorrente and Endereco. It writes into the existing
        /// adapter.Endereco instead of assigning a new address object.
        /// </summary>
        public static BeneficiarioAdapter ConverterBeneficiarioParaAdapter(Beneficiario beneficiario)
        {
            BeneficiarioAdapter adapter = new BeneficiarioAdapter();
            adapter.CodigoBeneficiario = beneficiario.CodigoBeneficiario;
            adapter.DvBeneficiario = beneficiario.DvBeneficiario;
            adapter.CpfCnpj = beneficiario.CpfCnpj;
            adapter.Nome = beneficiario.Nome;
            adapter.CodigoAgencia = beneficiario.ContaCorrente.NumeroAgencia;
            adapter.DvAgencia = beneficiario.ContaCorrente.DvAgencia;
            adapter.NumeroContaCorrente = beneficiario.ContaCorrente.NumeroContaCorrente;
            adapter.DvContaCorrente = beneficiario.ContaCorrente.DvContaCorrente;
            adapter.TipoPessoa = beneficiario.TipoPessoa;
            adapter.Endereco.Cep = beneficiario.Endereco.Cep;
            adapter.Endereco.Logradouro = beneficiario.Endereco.Logradouro;
            adapter.Endereco.Bairro = beneficiario.Endereco.Bairro;
            // Cidade is optional here. When it is null, city and UF keep the adapter's defaults.
            // ConverterPagadorParaAdapter, by contrast, dereferences Cidade unconditionally.
            if (beneficiario.Endereco.Cidade != null)
            {
                adapter.Endereco.Cidade = beneficiario.Endereco.Cidade.Nome;
                adapter.Endereco.Uf = beneficiario.Endereco.Cidade.Uf;
            }
            adapter.Endereco.Numero = beneficiario.Endereco.Numero;
            adapter.Endereco.Complemento = beneficiario.Endereco.Complemento;
            // OperacaoConta comes from the account. ConverterAdapterParaContaCorrente does not
            // copy it back.
            adapter.OperacaoConta = beneficiario.ContaCorrente.OperacaoConta;

            return adapter;
        }

        /// <summary>
        /// The name depends on the person type. For example, a Fisica client sends Nome, while a
        /// Juridica or any other type sends RazaoSocial instead.
        /// </summary>
        public static PagadorAdapter ConverterPagadorParaAdapter(Cliente pagador)
        {
            PagadorAdapter adapter = new PagadorAdapter();
            adapter.CpfCnpj = pagador.CpfCnpj;

            if (pagador.Pessoa.TipoPessoa == ETipoPessoa.Fisica)
            {
                adapter.Nome = pagador.Nome;
            }
            else
            {
                adapter.Nome = pagador.RazaoSocial;
            }

            // The e-mail is read through Pessoa, so Pessoa must be non-null, as the type check
            // above already requires.
            adapter.Email = pagador.Pessoa.EMail;
            adapter.Endereco.Cep = pagador.Endereco.Cep;
            adapter.Endereco.Logradouro = pagador.Endereco.Logradouro;
            adapter.Endereco.Bairro = pagador.Endereco.Bairro;
            // Endereco and its Cidade must both be non-null here, or the conversion throws.
            adapter.Endereco.Cidade = pagador.Endereco.Cidade.Nome;
            adapter.Endereco.Uf = pagador.Endereco.Cidade.Uf;
            adapter.Endereco.Numero = pagador.Endereco.Numero;
            adapter.Endereco.Complemento = pagador.Endereco.Complemento;

            return adapter;
        }

        /// <summary>
        /// Produces one MensagemAdapter per message in the same order; an empty list yields an
        /// empty list. ReferenciaLivre is mapped to Referencia.
        /// </summary>
        public static List<MensagemAdapter> ConverterMensagensParaAdapter(List<MensagemBoleto> mensagens)
        {
            List<MensagemAdapter> mensagensAdapter = new List<MensagemAdapter>();
            foreach (MensagemBoleto mensagemBoleto in mensagens)
            {
                MensagemAdapter mensagemAdapter = new MensagemAdapter();
                mensagemAdapter.Mensagem = mensagemBoleto.Mensagem;
                mensagemAdapter.Referencia = mensagemBoleto.ReferenciaLivre;
                mensagemAdapter.Valor = mensagemBoleto.Valor;
                mensagensAdapter.Add(mensagemAdapter);
            }
            return mensagensAdapter;
        }

        /// <summary>
        /// The beneficiary comes from boleto.Configuracao, not from a field on the boleto.
        /// Configuracao and its Beneficiario must be set.
        /// </summary>
        public static BoletoAdapter ConverterBoletoParaAdapter(Boleto boleto)
        {
            BoletoAdapter adapter = new BoletoAdapter();
            // Titulo.NumeroDocumento becomes NumeroControle. This is separate from the boleto's
            // own NumeroDocumento, copied further down.
            adapter.NumeroControle = boleto.Titulo.NumeroDocumento;
            // CodigoProtesto is passed as its text form via ToString.
            adapter.CodigoProtesto = boleto.CodigoProtesto.ToString();
            adapter.Beneficiario = ConverterBeneficiarioParaAdapter(boleto.Configuracao.Beneficiario);
            adapter.Pagador = ConverterPagadorParaAdapter(boleto.Pagador);
            adapter.Mensagens = ConverterMensagensParaAdapter(boleto.Mensagens);
            adapter.CodigoBanco = boleto.CodigoBanco;
            adapter.Carteira.Numero = boleto.Carteira;
            adapter.VariacaoCarteira = boleto.Configuracao.VariacaoCarteira;
            adapter.LinhaDigitavel = boleto.LinhaDigitavel;
            adapter.NossoNumero = boleto.NossoNumero;
            // An explicit positive sequence wins. Otherwise a numeric NossoNumero is split by the
            // bank-specific helper; otherwise the adapter default stays. For example, 0 with
            // NossoNumero "12345" is derived, while 0 with "AB12" is left unset.
            if (boleto.SequenciaNossoNumero > 0)
            {
                adapter.SequenciaNossoNumero = boleto.SequenciaNossoNumero;
            }
            else if (UtilitarioNumerico.IsNumeric(boleto.NossoNumero))
            {
                adapter.SequenciaNossoNumero = UtilitarioNossoNumero.ObterSequenciaNossoNumero(boleto.CodigoBanco, boleto.NossoNumero);
            }
            
            adapter.NumeroDocumento = boleto.NumeroDocumento;
            adapter.DataDocumento = boleto.DataDocumento;
            adapter.DataVencimento = boleto.DataVencimento;
            adapter.DataProcessamento = boleto.DataProcessamento;
            adapter.LocalPagamento = boleto.LocalPagamento;
            adapter.DadosPagador = boleto.DadosPagador;
            adapter.Especie = boleto.Especie;
            adapter.Aceite = boleto.Aceite;
            adapter.Moeda = boleto.Moeda;
            adapter.ValorDocumento = boleto.ValorDocumento;
            adapter.Juros = boleto.Juros;
            adapter.Multa = boleto.Multa;
            adapter.Desconto = boleto.Desconto;
            adapter.DiasProtesto = boleto.DiasProtesto;
            adapter.ProtestoDiasUteis = boleto.ProtestoDiasUteis;
            // The domain's CodigoModalidade feeds the adapter's ModalidadeCobranca.
            adapter.ModalidadeCobranca = boleto.CodigoModalidade;
            // Called once every field except NomeArquivo has been copied onto the adapter.
            adapter.ConsolidarBoleto();
            adapter.NomeArquivo = boleto.NomeArquivo;

            return adapter;
        }

        /// <summary>
        /// One adapter per boleto, in input order; an empty list returns an empty list.
        /// </summary>
        public static List<BoletoAdapter> ConverterBoletosParaAdapter(List<Boleto> boletos)
        {
            List<BoletoAdapter> boletoAdapters = new List<BoletoAdapter>();
            foreach (Boleto boleto in boletos)
            {
                boletoAdapters.Add(ConverterBoletoParaAdapter(boleto));
            }
            return boletoAdapters;
        }

        /// <summary>
        /// Writes city name and UF into the Cidade held by the new Endereco rather than creating a
        /// Cidade.
        /// </summary>
        public static Endereco ConverterAdapterParaEndereco(EnderecoAdapter enderecoAdapter)
        {
            Endereco endereco = new Endereco();
            endereco.Cep = enderecoAdapter.Cep;
            endereco.Logradouro = enderecoAdapter.Logradouro;
            endereco.Cidade.Nome = enderecoAdapter.Cidade;
            endereco.Cidade.Uf = enderecoAdapter.Uf;
            endereco.Bairro = enderecoAdapter.Bairro;
            endereco.Numero = enderecoAdapter.Numero;
            endereco.Complemento = enderecoAdapter.Complemento;
            return endereco;
        }

        /// <summary>
        /// Copies only agency and account numbers with their check digits.
        /// </summary>
        public static ContaCorrente ConverterAdapterParaContaCorrente(BeneficiarioAdapter beneficiarioAdapter)
        {
            ContaCorrente contaCorrente = new ContaCorrente();
            contaCorrente.NumeroAgencia = beneficiarioAdapter.CodigoAgencia;
            contaCorrente.DvAgencia = beneficiarioAdapter.DvAgencia;
            contaCorrente.NumeroContaCorrente = beneficiarioAdapter.NumeroContaCorrente;
            contaCorrente.DvContaCorrente = beneficiarioAdapter.DvContaCorrente;
            return contaCorrente;
        }

        /// <summary>
        /// Reverse of ConverterBeneficiarioParaAdapter. Account and address are rebuilt through the
        /// two helpers above.
        /// </summary>
        public static Beneficiario ConverterAdapterParaBeneficiario(BeneficiarioAdapter beneficiarioAdapter)
        {
            Beneficiario beneficiario = new Beneficiario();
            beneficiario.CodigoBeneficiario = beneficiarioAdapter.CodigoBeneficiario;
            beneficiario.DvBeneficiario = beneficiarioAdapter.DvBeneficiario;
            beneficiario.Nome = beneficiarioAdapter.Nome;
            beneficiario.CpfCnpj = beneficiarioAdapter.CpfCnpj;
            beneficiario.TipoPessoa = beneficiarioAdapter.TipoPessoa;
            beneficiario.ContaCorrente = ConverterAdapterParaContaCorrente(beneficiarioAdapter);
            beneficiario.Endereco = ConverterAdapterParaEndereco(beneficiarioAdapter.Endereco);

            return beneficiario;
        }

        /// <summary>
        /// Nome is always copied to Nome, whatever the person type. The outbound converter instead
        /// reads RazaoSocial for legal persons.
        /// </summary>
        public static Cliente ConverterAdapterParaPagador(PagadorAdapter pagadorAdapter)
        {
            Cliente pagador = new Cliente();
            pagador.Nome = pagadorAdapter.Nome;
            pagador.CpfCnpj = pagadorAdapter.CpfCnpj;
            // The integer code 1 means Fisica. Any other value, including 0, becomes Juridica.
            if (pagadorAdapter.TipoPessoa == 1)
            {
                pagador.Pessoa.TipoPessoa = ETipoPessoa.Fisica;
            }
            else
            {
                pagador.Pessoa.TipoPessoa = ETipoPessoa.Juridica;
            }
            pagador.Pessoa.EMail = pagadorAdapter.Email;
            pagador.Endereco = ConverterAdapterParaEndereco(pagadorAdapter.Endereco);

            return pagador;
        }

        /// <summary>
        /// Only the beneficiary's code and name are copied onto the boleto. Titulo receives
        /// NumeroControle, mirroring the outbound mapping.
        /// </summary>
        public static Boleto ConverterAdapterParaBoleto(BoletoAdapter boletoAdapter)
        {
            Boleto boleto = new Boleto();
            boleto.Titulo.NumeroDocumento = boletoAdapter.NumeroControle;
            boleto.Aceite = boletoAdapter.Aceite;
            boleto.Carteira = boletoAdapter.Carteira.Numero;
            boleto.CodigoBanco = boletoAdapter.CodigoBanco;
            boleto.CodigoBeneficiario = boletoAdapter.Beneficiario.CodigoBeneficiario;
            boleto.DadosPagador = boletoAdapter.DadosPagador;
            boleto.DataDocumento = boletoAdapter.DataDocumento;
            boleto.DataProcessamento = boletoAdapter.DataProcessamento;
            boleto.DataVencimento = boletoAdapter.DataVencimento;
            boleto.Desconto = boletoAdapter.Desconto;
            boleto.DiasProtesto = boletoAdapter.DiasProtesto;
            boleto.ProtestoDiasUteis = boletoAdapter.ProtestoDiasUteis;
            boleto.Especie = boletoAdapter.Especie;
            boleto.Juros = boletoAdapter.Juros;
            boleto.LinhaDigitavel = boletoAdapter.LinhaDigitavel;
            boleto.LocalPagamento = boletoAdapter.LocalPagamento;
            boleto.Moeda = boletoAdapter.Moeda;
            boleto.Multa = boletoAdapter.Multa;
            boleto.NomeBeneficiario = boletoAdapter.Beneficiario.Nome;
            boleto.NossoNumero = boletoAdapter.NossoNumero;
            boleto.NumeroDocumento = boletoAdapter.NumeroDocumento;
            boleto.OutrasDeducoes = boletoAdapter.OutrasDeducoes;
            boleto.OutrosAcrescimos = boletoAdapter.OutrosAcrescimos;
            // The payer is rebuilt through ConverterAdapterParaPagador, so the adapter's Pagador
            // and its Endereco must be non-null.
            boleto.Pagador = ConverterAdapterParaPagador(boletoAdapter.Pagador);
            boleto.QuantidadeMoeda = boletoAdapter.QuantidadeMoeda;
            boleto.SequenciaNossoNumero = boletoAdapter.SequenciaNossoNumero;
            boleto.ValorCobrado = boletoAdapter.ValorCobrado;
            boleto.ValorDocumento = boletoAdapter.ValorDocumento;
            boleto.NomeArquivo = boletoAdapter.NomeArquivo;

            return boleto;
        }

        /// <summary>
        /// The embedded boleto is converted first, then the occurrence code, description, dates and
        /// monetary values are copied one to one.
        /// </summary>
        public static RetornoCobranca ConverterAdapterParaRetornoCobranca(RetornoAdapter retornoAdapter)
        {
            RetornoCobranca retornoCobranca = new RetornoCobranca();
            retornoCobranca.Boleto = ConverterAdapterParaBoleto(retornoAdapter.Boleto);
            retornoCobranca.CodigoOcorrencia = retornoAdapter.CodigoOcorrencia;
            retornoCobranca.DescricaoOcorrencia = retornoAdapter.DescricaoOcorrencia;
            retornoCobranca.DataOcorrencia = retornoAdapter.DataOcorrencia;
            retornoCobranca.DataLiquidacao = retornoAdapter.DataLiquidacao;
            retornoCobranca.DataCredito = retornoAdapter.DataCredito;
            retornoCobranca.ValorAbatimento = retornoAdapter.ValorAbatimento;
            retornoCobranca.ValorDescontos = retornoAdapter.ValorDescontos;
            retornoCobranca.ValorDespesas = retornoAdapter.ValorDespesas;
            retornoCobranca.ValorJurosMulta = retornoAdapter.ValorJurosMulta;
            retornoCobranca.ValorOutrasDespesas = retornoAdapter.ValorOutrasDespesas;
            retornoCobranca.ValorOutrosCreditos = retornoAdapter.ValorOutrosCreditos;
            retornoCobranca.ValorTaxas = retornoAdapter.ValorTaxas;
            retornoCobranca.ValorTitulo = retornoAdapter.ValorTitulo;
            retornoCobranca.ValorPago = retornoAdapter.ValorPago;

            return retornoCobranca;
        }
    }
}
