/*
 * Reads a bank return file and turns each detail record into a RetornoAdapter holding a
 * BoletoAdapter and a BeneficiarioAdapter. ObterRetorno first asks VerificaCNABArquivo for the
 * layout, which it decides only from all lines sharing a length of 400 or 240. The matching reader
 * then reopens the file, lets BoletoNet parse it with a Banco built from configuracao.CodigoBanco,
 * and maps the details in list order. Parsing and mapping failures come back as a RetornoConsulta
 * carrying the exception message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BoletoConector.Adapters;
using BoletoConector.Enumeradores;
using BoletoConector.Utilitarios;
using BoletoNet;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;

namespace BoletoConector.Utilitarios
{
    public abstract class UtilitarioRetorno
    {
        #region CNAB400

        /// <summary>
        /// Fills the beneficiary from one CNAB400 detail. Code, check digit and name are empty
        /// strings, and the tax number is NumeroInscricao passed through
        /// RemoverCaracteresEspeciais. Agency and account numbers and their check digits are
        /// converted with ToString.
        /// </summary>
        private static BeneficiarioAdapter ObterBeneficiarioCNAB400Adapter(DetalheRetorno detalhe)
        {
            var beneficiarioAdapter = new BeneficiarioAdapter
            {
                CodigoBeneficiario = "",
                DvBeneficiario = "",
                Nome = "",
                CpfCnpj = UtilitarioTexto.RemoverCaracteresEspeciais(detalhe.NumeroInscricao),
                CodigoAgencia = detalhe.AgenciaCobradora.ToString(),
                DvAgencia = detalhe.DACAgenciaCobradora.ToString(),
                NumeroContaCorrente = detalhe.ContaCorrente.ToString(),
                DvContaCorrente = detalhe.DACConta.ToString(),
                TipoPessoa = detalhe.CodigoInscricao
            };
            return beneficiarioAdapter;
        }

        /// <summary>
        /// Remaps the species number of a Banco do Brasil CNAB400 detail before the species lookup.
        /// For example, 10 gives 1, 2 gives 12 and 25 gives 29. Any value not listed, such as 99,
        /// falls to 2, the same result as input 1.
        /// </summary>
        private static int ObterCodigoEscpecieBBCNAB240(int especie)
        {
            switch (especie)
            {
                case 10: return 1;
                case 1: return 2;
                case 12: return 4;
                case 8: return 7;
                case 2: return 12;
                case 3: return 16;
                case 5: return 17;
                case 13: return 19;
                case 15: return 20;
                case 9: return 26;
                case 26: return 27;
                case 27: return 28;
                case 25: return 29;
                default:
                    return 2;
            }
        }

         /// <summary>
         /// Bank code and due date come from the record, but the species branch below tests the
         /// configured codigoBanco passed in, not the record's bank code.
         /// </summary>
         private static BoletoAdapter ObterBoletoCNAB400Adapter(DetalheRetorno detalhe, int codigoBanco)
        {
            // int.Parse throws on a non-numeric carteira; ObterRetornoCNAB400 catches it, so the
            // whole file becomes one error result.
            var boletoAdapter = new BoletoAdapter
            {
                Beneficiario = ObterBeneficiarioCNAB400Adapter(detalhe),
                Pagador = { Nome = detalhe.NomeSacado },
                Carteira = new CarteiraAdapter { Numero = int.Parse(detalhe.Carteira) },
                CodigoBanco = detalhe.CodigoBanco,
                DataVencimento = detalhe.DataVencimento
            };
            // Example: with codigoBanco 1 and detail species 2, the lookup receives 12; for any
            // other bank it receives 2 unchanged. Only the Sigla of the result is kept.
            if(codigoBanco == (int)EBanco.BancoDoBrasil)
                boletoAdapter.Especie = UtilitarioBanco.ObterEspecieDocumento(codigoBanco, ObterCodigoEscpecieBBCNAB240(detalhe.Especie)).Sigla;
            else
                boletoAdapter.Especie = UtilitarioBanco.ObterEspecieDocumento(codigoBanco, detalhe.Especie).Sigla;

            // NumeroControle stays 0 when the text is blank or not numeric, instead of failing the
            // record.
            if (detalhe.NumeroControle.Trim() != "" && UtilitarioNumerico.IsNumeric(detalhe.NumeroControle))
                boletoAdapter.NumeroControle = long.Parse(detalhe.NumeroControle);

            // Unlike NumeroControle, this is parsed without a numeric check, so a non-numeric
            // nosso número aborts the whole file through the caller's catch.
            boletoAdapter.SequenciaNossoNumero = long.Parse(detalhe.NossoNumero);
            boletoAdapter.NossoNumero = detalhe.NossoNumeroComDV;
            boletoAdapter.NumeroDocumento = detalhe.NumeroDocumento;
            // Amounts pass through ToString and double.Parse, both under the current culture, so
            // the decimal separator round-trips.
            boletoAdapter.ValorCobrado = double.Parse(detalhe.ValorPago.ToString());
            boletoAdapter.ValorDocumento = double.Parse(detalhe.ValorTitulo.ToString());
            return boletoAdapter;
        }

        /// <summary>
        /// Produces one RetornoAdapter per detail, in list order, and an empty list gives an empty
        /// result. For ValorJurosMulta, JurosMora 1.50 and ValorMulta 2.00 are summed before
        /// conversion, giving 3.50.
        /// </summary>
        private static List<RetornoAdapter> ObterRetornosCNAB400Adapter(List<DetalheRetorno> detalhesRetorno, int codigoBanco)
        {
            var resultado = new List<RetornoAdapter>();
            foreach (var detalheRetorno in detalhesRetorno)
            {
                var retornoAdapter = new RetornoAdapter
                {
                    CodigoOcorrencia = detalheRetorno.CodigoOcorrencia,
                    DescricaoOcorrencia = detalheRetorno.DescricaoOcorrencia,
                    DataOcorrencia = detalheRetorno.DataOcorrencia,
                    DataLiquidacao = detalheRetorno.DataLiquidacao,
                    DataCredito = detalheRetorno.DataCredito,
                    ValorAbatimento = double.Parse(detalheRetorno.ValorAbatimento.ToString()),
                    ValorDescontos = double.Parse(detalheRetorno.Descontos.ToString()),
                    ValorDespesas = double.Parse(detalheRetorno.DespeasaDeCobranca.ToString()),
                    ValorJurosMulta = double.Parse((detalheRetorno.JurosMora + detalheRetorno.ValorMulta).ToString()),
                    ValorTaxas = double.Parse(detalheRetorno.TarifaCobranca.ToString()),
                    ValorOutrasDespesas = double.Parse(detalheRetorno.OutrasDespesas.ToString()),
                    ValorOutrosCreditos = double.Parse(detalheRetorno.OutrosCreditos.ToString()),
                    ValorPago = double.Parse(detalheRetorno.ValorPago.ToString()),
                    ValorTitulo = double.Parse(detalheRetorno.ValorTitulo.ToString()),
                    Boleto = ObterBoletoCNAB400Adapter(detalheRetorno, codigoBanco)
                };
                resultado.Add(retornoAdapter);
            }
            return resultado;
        }

        /// <summary>
        /// The outer catch covers a failing StreamReader constructor, such as a missing path, and
        /// the inner one closes the reader after a parse or mapping error. Mapping runs after
        /// Close, so a mapping error closes the reader a second time, which StreamReader allows.
        /// </summary>
        private static RetornoConsulta<RetornoAdapter> ObterRetornoCNAB400(
            ConfiguracaoAdapter configuracao, string diretorioArquivo)
        {
            try
            {
                var arquivo = new StreamReader(diretorioArquivo);
                try
                {
                    var arquivoRetorno = new ArquivoRetornoCNAB400();
                    
                    // The StreamReader has read nothing yet, so BoletoNet gets BaseStream at its
                    // start and the reader's own decoding is not used.
                    arquivoRetorno.LerArquivoRetorno(new Banco(configuracao.CodigoBanco), arquivo.BaseStream);
                    arquivo.Close();
                    return new RetornoConsulta<RetornoAdapter>(ObterRetornosCNAB400Adapter(arquivoRetorno.ListaDetalhe, configuracao.CodigoBanco));
                }
                catch (Exception e1)
                {
                    arquivo.Close();
                    return new RetornoConsulta<RetornoAdapter>(e1.Message);
                }
            }
            catch (Exception e)
            {
                return new RetornoConsulta<RetornoAdapter>(e.Message);
            }
        }
        #endregion

        #region CNAB240

        /// <summary>
        /// Takes name, tax number, account data and TipoPessoa from the detail's HeaderArquivo
        /// rather than from its segments; code and check digit are empty strings.
        /// </summary>
        private static BeneficiarioAdapter ObterBeneficiarioCNAB240Adapter(DetalheRetornoCNAB240 detalhe)
        {
            var beneficiarioAdapter = new BeneficiarioAdapter
            {
                CodigoBeneficiario = "",
                DvBeneficiario = "",
                Nome = detalhe.HeaderArquivo.Nome,
                CpfCnpj = UtilitarioTexto.RemoverCaracteresEspeciais(detalhe.HeaderArquivo.CpfCnpj),
                CodigoAgencia = detalhe.HeaderArquivo.CodigoAgencia.ToString(),
                DvAgencia = detalhe.HeaderArquivo.DvAgencia.ToString(),
                NumeroContaCorrente = detalhe.HeaderArquivo.NumeroContaCorrente.ToString(),
                DvContaCorrente = detalhe.HeaderArquivo.DvContaCorrente.ToString(),
                TipoPessoa = detalhe.HeaderArquivo.TipoPessoa
            };
            return beneficiarioAdapter;
        }

        /// <summary>
        /// Everything comes from SegmentoT except ValorCobrado, which comes from SegmentoU. Especie
        /// is never set on this path, so it stays null, unlike in the CNAB400 mapping.
        /// </summary>
        private static BoletoAdapter ObterBoletoCNAB240Adapter(DetalheRetornoCNAB240 detalhe, int codigoBanco)
        {
            var boletoAdapter = new BoletoAdapter
            {
                Beneficiario = ObterBeneficiarioCNAB240Adapter(detalhe),
                Pagador = { Nome = detalhe.SegmentoT.NomeSacado },
                Carteira = new CarteiraAdapter { Numero = detalhe.SegmentoT.CodigoCarteira },
                CodigoBanco = detalhe.SegmentoT.CodigoBanco,
                DataVencimento = detalhe.SegmentoT.DataVencimento
            };

            // NumeroControle and SequenciaNossoNumero stay 0 when their text is not numeric, while
            // NossoNumero is always copied as text.
            if ( UtilitarioNumerico.IsNumeric(detalhe.SegmentoT.IdentificacaoTituloEmpresa))
                boletoAdapter.NumeroControle = long.Parse(detalhe.SegmentoT.IdentificacaoTituloEmpresa);

            if (UtilitarioNumerico.IsNumeric(detalhe.SegmentoT.NossoNumero))
                boletoAdapter.SequenciaNossoNumero = long.Parse(detalhe.SegmentoT.NossoNumero);
            boletoAdapter.NossoNumero = detalhe.SegmentoT.NossoNumero;
            boletoAdapter.NumeroDocumento = detalhe.SegmentoT.NumeroDocumento;
            boletoAdapter.ValorCobrado = double.Parse(detalhe.SegmentoU.ValorPagoPeloSacado.ToString());
            boletoAdapter.ValorDocumento = double.Parse(detalhe.SegmentoT.ValorTitulo.ToString());
            
            return boletoAdapter;
        }

        /// <summary>
        /// Occurrence code and text come from SegmentoT.CodigoMovimento, and dates and most amounts
        /// from SegmentoU. DataLiquidacao and ValorDespesas are never set, so they keep
        /// DateTime.MinValue and 0. ValorJurosMulta takes one combined field instead of the CNAB400
        /// sum.
        /// </summary>
        private static List<RetornoAdapter> ObterRetornosCNAB240Adapter(List<DetalheRetornoCNAB240> detalhesRetorno,
                                                                        int codigoBanco)
        {
            var resultado = new List<RetornoAdapter>();
            foreach (var detalheRetorno in detalhesRetorno)
            {
                var retornoAdapter = new RetornoAdapter
                {
                    CodigoOcorrencia = detalheRetorno.SegmentoT.CodigoMovimento.Codigo,
                    DescricaoOcorrencia = detalheRetorno.SegmentoT.CodigoMovimento.Descricao,
                    DataOcorrencia = detalheRetorno.SegmentoU.DataOcorrencia,
                    DataCredito = detalheRetorno.SegmentoU.DataCredito,
                    ValorAbatimento = double.Parse(detalheRetorno.SegmentoU.ValorAbatimentoConcedido.ToString()),
                    ValorJurosMulta = double.Parse(detalheRetorno.SegmentoU.JurosMultaEncargos.ToString()),
                    ValorDescontos = double.Parse(detalheRetorno.SegmentoU.ValorDescontoConcedido.ToString()),
                    ValorTaxas = double.Parse(detalheRetorno.SegmentoT.ValorTarifas.ToString()),
                    ValorOutrasDespesas = double.Parse(detalheRetorno.SegmentoU.ValorOutrasDespesas.ToString()),
                    ValorOutrosCreditos = double.Parse(detalheRetorno.SegmentoU.ValorOutrosCreditos.ToString()),
                    ValorPago = double.Parse(detalheRetorno.SegmentoU.ValorPagoPeloSacado.ToString()),
                    ValorTitulo = double.Parse(detalheRetorno.SegmentoT.ValorTitulo.ToString()),
                    Boleto = ObterBoletoCNAB240Adapter(detalheRetorno, codigoBanco)
                };
                resultado.Add(retornoAdapter);
            }
            return resultado;
        }

        /// <summary>
        /// Follows the CNAB400 reader's open, parse, close and map order, with the same two catch
        /// levels turning failures into an error result.
        /// </summary>
        private static RetornoConsulta<RetornoAdapter> ObterRetornoCNAB240(
            ConfiguracaoAdapter configuracao,
            string diretorioArquivo)
        {
            try
            {
                var arquivo = new StreamReader(diretorioArquivo);
                try
                {
                    var arquivoRetorno = new ArquivoRetornoCNAB240();
                    arquivoRetorno.LerArquivoRetorno(new Banco(configuracao.CodigoBanco), arquivo.BaseStream);
                    arquivo.Close();
                    return new RetornoConsulta<RetornoAdapter>(ObterRetornosCNAB240Adapter(arquivoRetorno.ListaDetalhes, configuracao.CodigoBanco));
                }
                catch (Exception e1)
                {
                    arquivo.Close();
                    return new RetornoConsulta<RetornoAdapter>(e1.Message);
                }
            }
            catch (Exception e)
            {
                return new RetornoConsulta<RetornoAdapter>(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// The first line sets the expected length, and any later line of another length returns ""
        /// at once. Example: a 240-character header followed by a 239-character line gives "". An
        /// empty file leaves the length at 0 and also gives "".
        /// </summary>
        public static string VerificaCNABArquivo(string diretorioArquivo)
        {
            // Nothing here catches exceptions, so a missing or locked file throws to the caller.
            var arquivo = new StreamReader(diretorioArquivo);
            // This second reader decodes the same stream as UTF-8. ReadLine drops line
            // terminators, so lengths count characters, and a blank line after the data has length
            // 0 and makes the file incompatible.
            var leitura = new StreamReader(arquivo.BaseStream, Encoding.UTF8);
            int numeroLinha = 1;
            int tamanhoBase = 0;
            string linha = "";
            while ((linha = leitura.ReadLine()) != null)
            {
                if (numeroLinha == 1)
                {
                    tamanhoBase = linha.Length;
                }
                else
                {
                    if (linha.Length != tamanhoBase)
                    {
                        leitura.Close();
                        arquivo.Close();
                        return "";
                    }
                }
                numeroLinha++;
            }
            leitura.Close();
            arquivo.Close();
            if (tamanhoBase == 400) return "CNAB400";
            else if (tamanhoBase == 240) return "CNAB240";
            else return "";
        }

        public static RetornoConsulta<RetornoAdapter> ObterRetorno(ConfiguracaoAdapter configuracao,
                                                                                  string diretorioArquivo)
        {
            // This call sits outside any try, so a path that cannot be opened throws here instead
            // of becoming an error result.
            var tipoArquivo = VerificaCNABArquivo(diretorioArquivo);

            switch (tipoArquivo)
            {
                case "CNAB240":
                    return ObterRetornoCNAB240(configuracao, diretorioArquivo);
                case "CNAB400":
                    return ObterRetornoCNAB400(configuracao, diretorioArquivo);
            }
            // Reached for "", which covers mixed line lengths, an empty file and any common length
            // other than 400 or 240.
            return new RetornoConsulta<RetornoAdapter>("Arquivo incompatível!");
        }
    }
}
