// Stand-in for BoletoNet's return-file readers: ArquivoRetornoCNAB240 reads FEBRABAN's CNAB 240
// (file header, segments T and U) for every bank; ArquivoRetornoCNAB400 reads Bradesco's CNAB 400
// detail records. Other banks' 400-column returns are refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static BoletoNet.Modulos;

namespace BoletoNet
{
    public class CodigoMovimento
    {
        private static readonly Dictionary<int, string> Descricoes = new Dictionary<int, string>
        {
            { 2, "Entrada Confirmada" }, { 3, "Entrada Rejeitada" }, { 4, "Transferência de Carteira/Entrada" },
            { 5, "Transferência de Carteira/Baixa" }, { 6, "Liquidação" }, { 9, "Baixa" }, { 11, "Títulos em Carteira (em Ser)" },
            { 12, "Confirmação Recebimento Instrução de Abatimento" }, { 13, "Confirmação Recebimento Instrução de Cancelamento Abatimento" },
            { 14, "Confirmação Recebimento Instrução Alteração de Vencimento" }, { 15, "Franco de Pagamento" },
            { 17, "Liquidação Após Baixa ou Liquidação Título Não Registrado" }, { 19, "Confirmação Recebimento Instrução de Protesto" },
            { 20, "Confirmação Recebimento Instrução de Sustação/Cancelamento de Protesto" }, { 23, "Remessa a Cartório" },
            { 24, "Retirada de Cartório e Manutenção em Carteira" }, { 25, "Protestado e Baixado" }, { 26, "Instrução Rejeitada" },
            { 27, "Confirmação do Pedido de Alteração de Outros Dados" }, { 28, "Débito de Tarifas/Custas" },
            { 29, "Ocorrências do Pagador" }, { 30, "Alteração de Dados Rejeitada" }
        };

        public CodigoMovimento(int codigo)
        {
            Codigo = codigo;
            string descricao;
            Descricao = Descricoes.TryGetValue(codigo, out descricao) ? descricao : "Ocorrência " + codigo;
        }

        public int Codigo { get; private set; }
        public string Descricao { get; private set; }
    }

    public class HeaderArquivoRetornoCNAB240
    {
        public int TipoPessoa { get; set; }
        public string CpfCnpj { get; set; }
        public int CodigoAgencia { get; set; }
        public string DvAgencia { get; set; }
        public long NumeroContaCorrente { get; set; }
        public string DvContaCorrente { get; set; }
        public string Nome { get; set; }
    }

    public class SegmentoT
    {
        public int CodigoBanco { get; set; }
        public CodigoMovimento CodigoMovimento { get; set; }
        public string NossoNumero { get; set; }
        public int CodigoCarteira { get; set; }
        public string NumeroDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal ValorTitulo { get; set; }
        public string IdentificacaoTituloEmpresa { get; set; }
        public string NomeSacado { get; set; }
        public decimal ValorTarifas { get; set; }
    }

    public class SegmentoU
    {
        public decimal JurosMultaEncargos { get; set; }
        public decimal ValorDescontoConcedido { get; set; }
        public decimal ValorAbatimentoConcedido { get; set; }
        public decimal ValorPagoPeloSacado { get; set; }
        public decimal ValorOutrasDespesas { get; set; }
        public decimal ValorOutrosCreditos { get; set; }
        public DateTime DataOcorrencia { get; set; }
        public DateTime DataCredito { get; set; }
    }

    public class DetalheRetornoCNAB240
    {
        public HeaderArquivoRetornoCNAB240 HeaderArquivo { get; set; }
        public SegmentoT SegmentoT { get; set; }
        public SegmentoU SegmentoU { get; set; }
    }

    public class ArquivoRetornoCNAB240
    {
        public ArquivoRetornoCNAB240()
        {
            ListaDetalhes = new List<DetalheRetornoCNAB240>();
        }

        public List<DetalheRetornoCNAB240> ListaDetalhes { get; private set; }

        private static string C(string linha, int inicio, int fim) { return linha.Substring(inicio - 1, fim - inicio + 1); }

        /// <summary>Each segment T starts a detail and the segment U after it completes it.</summary>
        public void LerArquivoRetorno(Banco banco, Stream arquivo)
        {
            var header = new HeaderArquivoRetornoCNAB240();
            var leitor = new StreamReader(arquivo, Encoding.UTF8);
            string linha;
            while ((linha = leitor.ReadLine()) != null)
            {
                if (linha.Length < 240)
                    continue;
                if (linha[7] == '0')
                    header = new HeaderArquivoRetornoCNAB240
                    {
                        TipoPessoa = LerInteiro(C(linha, 18, 18)), CpfCnpj = C(linha, 19, 32), CodigoAgencia = LerInteiro(C(linha, 53, 57)),
                        DvAgencia = C(linha, 58, 58).Trim(), NumeroContaCorrente = long.Parse(Num(C(linha, 59, 70), 12)),
                        DvContaCorrente = C(linha, 71, 71).Trim(), Nome = C(linha, 73, 102).Trim()
                    };
                else if (linha[7] == '3' && linha[13] == 'T')
                    ListaDetalhes.Add(new DetalheRetornoCNAB240
                    {
                        HeaderArquivo = header,
                        SegmentoU = new SegmentoU(),
                        SegmentoT = new SegmentoT
                        {
                            CodigoBanco = LerInteiro(C(linha, 1, 3)), CodigoMovimento = new CodigoMovimento(LerInteiro(C(linha, 16, 17))),
                            NossoNumero = C(linha, 38, 57).Trim(), CodigoCarteira = LerInteiro(C(linha, 58, 58)),
                            NumeroDocumento = C(linha, 59, 73).Trim(), DataVencimento = LerData(C(linha, 74, 81), "ddMMyyyy"),
                            ValorTitulo = LerValor(C(linha, 82, 96)), IdentificacaoTituloEmpresa = C(linha, 106, 130).Trim(),
                            NomeSacado = C(linha, 149, 188).Trim(), ValorTarifas = LerValor(C(linha, 199, 213))
                        }
                    });
                else if (linha[7] == '3' && linha[13] == 'U' && ListaDetalhes.Count > 0)
                    ListaDetalhes[ListaDetalhes.Count - 1].SegmentoU = new SegmentoU
                    {
                        JurosMultaEncargos = LerValor(C(linha, 18, 32)), ValorDescontoConcedido = LerValor(C(linha, 33, 47)),
                        ValorAbatimentoConcedido = LerValor(C(linha, 48, 62)), ValorPagoPeloSacado = LerValor(C(linha, 78, 92)),
                        ValorOutrasDespesas = LerValor(C(linha, 108, 122)), ValorOutrosCreditos = LerValor(C(linha, 123, 137)),
                        DataOcorrencia = LerData(C(linha, 138, 145), "ddMMyyyy"), DataCredito = LerData(C(linha, 146, 153), "ddMMyyyy")
                    };
            }
        }
    }

    public class DetalheRetorno
    {
        public int CodigoBanco { get; set; }
        public int CodigoInscricao { get; set; }
        public string NumeroInscricao { get; set; }
        public int AgenciaCobradora { get; set; }
        public int DACAgenciaCobradora { get; set; }
        public int ContaCorrente { get; set; }
        public int DACConta { get; set; }
        public string Carteira { get; set; }
        public string NumeroControle { get; set; }
        public string NossoNumero { get; set; }
        public string NossoNumeroComDV { get; set; }
        public string NomeSacado { get; set; }
        public int CodigoOcorrencia { get; set; }
        public string DescricaoOcorrencia { get; set; }
        public DateTime DataOcorrencia { get; set; }
        public DateTime DataLiquidacao { get; set; }
        public DateTime DataCredito { get; set; }
        public string NumeroDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public int Especie { get; set; }
        public decimal ValorTitulo { get; set; }
        public decimal DespeasaDeCobranca { get; set; }
        public decimal TarifaCobranca { get; set; }
        public decimal OutrasDespesas { get; set; }
        public decimal ValorAbatimento { get; set; }
        public decimal Descontos { get; set; }
        public decimal ValorPago { get; set; }
        public decimal JurosMora { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal OutrosCreditos { get; set; }
    }

    public class ArquivoRetornoCNAB400
    {
        public ArquivoRetornoCNAB400()
        {
            ListaDetalhe = new List<DetalheRetorno>();
        }

        public List<DetalheRetorno> ListaDetalhe { get; private set; }

        private static string C(string linha, int inicio, int fim) { return linha.Substring(inicio - 1, fim - inicio + 1); }

        /// <summary>Reads the type 1 records of Bradesco's layout; settlements (06, 15, 17) also get
        /// their settlement date.</summary>
        public void LerArquivoRetorno(Banco banco, Stream arquivo)
        {
            // Only Bradesco (237) is read here. BoletoNet's own reader also takes other banks'
            // 400-column returns, such as Itaú's.
            if (banco.Codigo != 237)
                throw new NotSupportedException("Retorno CNAB400 do banco " + banco.Codigo + " não implementado.");
            var leitor = new StreamReader(arquivo, Encoding.UTF8);
            string linha;
            while ((linha = leitor.ReadLine()) != null)
            {
                if (linha.Length < 400 || linha[0] != '1')
                    continue;
                int ocorrencia = LerInteiro(C(linha, 109, 110));
                var dataOcorrencia = LerData(C(linha, 111, 116), "ddMMyy");
                ListaDetalhe.Add(new DetalheRetorno
                {
                    CodigoBanco = banco.Codigo, CodigoInscricao = LerInteiro(C(linha, 2, 3)), NumeroInscricao = C(linha, 4, 17),
                    Carteira = C(linha, 22, 24), ContaCorrente = LerInteiro(C(linha, 30, 36)), DACConta = LerInteiro(C(linha, 37, 37)),
                    NumeroControle = C(linha, 38, 62).Trim(), NossoNumero = C(linha, 71, 81), NossoNumeroComDV = C(linha, 71, 82),
                    NomeSacado = "", CodigoOcorrencia = ocorrencia, DescricaoOcorrencia = new CodigoMovimento(ocorrencia).Descricao,
                    DataOcorrencia = dataOcorrencia, DataLiquidacao = ocorrencia == 6 || ocorrencia == 15 || ocorrencia == 17 ? dataOcorrencia : DateTime.MinValue,
                    NumeroDocumento = C(linha, 117, 126).Trim(), DataVencimento = LerData(C(linha, 147, 152), "ddMMyy"),
                    ValorTitulo = LerValor(C(linha, 153, 165)), AgenciaCobradora = LerInteiro(C(linha, 169, 173)),
                    Especie = LerInteiro(C(linha, 174, 175)), TarifaCobranca = LerValor(C(linha, 176, 188)),
                    OutrasDespesas = LerValor(C(linha, 189, 201)), ValorAbatimento = LerValor(C(linha, 228, 240)),
                    Descontos = LerValor(C(linha, 241, 253)), ValorPago = LerValor(C(linha, 254, 266)),
                    JurosMora = LerValor(C(linha, 267, 279)), OutrosCreditos = LerValor(C(linha, 280, 292)),
                    DataCredito = LerData(C(linha, 296, 301), "ddMMyy")
                });
            }
        }
    }
}
