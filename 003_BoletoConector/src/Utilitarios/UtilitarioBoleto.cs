/*
 * Produces boleto PDFs and bank remittance files in the directories named by ConfiguracaoAdapter,
 * turning each BoletoAdapter into a BoletoNet Boleto through
 * UtilitarioAdaptacaoBoletoNet.ObterBoletoNet. EmitirBoletos picks one of three private PDF
 * generators by ETipoGeracaoBoleto. They differ in which configuration flags they apply, whether
 * they also write one PDF per boleto, which layout the combined PDF gets, and when the result is
 * opened with Process.Start. GerarRemessa writes a CNAB-style remittance file built by BoletoNet's
 * ArquivoRemessa. Every public path catches exceptions and returns them as a Retorno with Status
 * false and the exception message.
 */
using BoletoConector.Adapters;
using BoletoNet;
using BoletoConector.Enumeradores;
using JalteTia.DominioProblema;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace BoletoConector.Utilitarios
{    
    public abstract class UtilitarioBoleto
    {          
        /// <summary>
        /// Writes the whole byte array to the path, creating or overwriting the file. Any exception
        /// becomes Retorno(false, message) rather than being thrown.
        /// </summary>
        private static Retorno EscreverArquivo(byte[] arquivo, string localArquivo)
        {
            try
            {
                using (var ms = new MemoryStream(arquivo))
                {
                    FileStream diagrama = new FileStream(localArquivo, FileMode.Create, FileAccess.Write);
                    ms.WriteTo(diagrama);
                    diagrama.Close();
                    ms.Close();

                }
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Writes one PDF per boleto under its own NomeArquivo using the "Comum" configuration
        /// flags. The first failed write returns at once, so files already written stay on disk.
        /// Only when visualizarBoleto is set are all boletos also merged into one timestamped PDF,
        /// which is then opened.
        /// </summary>
        private static Retorno GerarArquivosBoletoPadrao(List<BoletoAdapter> boletos, ConfiguracaoAdapter configuracao, bool visualizarBoleto)
        {
            try
            {
                var boletoBancario = new BoletoBancario();
                var boletosBancarios = new List<BoletoBancario>();
                var retorno = new Retorno();
                if (!Directory.Exists(configuracao.DiretorioArquivoBoleto))                
                    Directory.CreateDirectory(configuracao.DiretorioArquivoBoleto);
                
                foreach (var item in boletos)
                {
                    var boletoBancarioAuxiliar = new BoletoBancario();
                    var boletoOriginalAuxiliar = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(item);
                    boletoBancarioAuxiliar.CodigoBanco = short.Parse(item.CodigoBanco.ToString());
                    boletoBancarioAuxiliar.MostrarEnderecoCedente = true;
                    boletoBancarioAuxiliar.MostrarComprovanteEntrega = configuracao.ComprovanteEntregaComum;
                    boletoBancarioAuxiliar.ExibirDemonstrativo = configuracao.ReciboPagadorComum;
                    boletoBancarioAuxiliar.FormatoCarne = configuracao.FormatoCarneComum;
                    boletoBancarioAuxiliar.OcultarInstrucoes = true;
                    boletoBancarioAuxiliar.Boleto = boletoOriginalAuxiliar;
                    // Valida runs after the Boleto is attached and before its PDF bytes are built.
                    // A validation exception ends the whole batch through the catch below.
                    boletoOriginalAuxiliar.Valida();
                    boletosBancarios.Add(boletoBancarioAuxiliar);                    
                    retorno = EscreverArquivo(boletoBancarioAuxiliar.MontaBytesPDF(false), configuracao.DiretorioArquivoBoleto + "\\" + item.NomeArquivo);

                    if (!retorno.Status)
                        return retorno;
                }

                if (visualizarBoleto)
                {
                    // The timestamp is read once, so the cleaned text in the written file name and
                    // in the opened path is the same.
                    var data = DateTime.Now;
                    var arquivo = boletoBancario.MontaBytesListaBoletosPDF(boletosBancarios, "", "", "", true, false, 1, 100f);
                    retorno = EscreverArquivo(arquivo, configuracao.DiretorioArquivoBoleto + "\\BOLETOS " + JalteTia.Utilitarios.UtilitarioTexto.RemoverCaracteresEspeciais(data.ToString()) + ".pdf");

                    if (retorno.Status)
                        Process.Start(configuracao.DiretorioArquivoBoleto + "\\BOLETOS " + JalteTia.Utilitarios.UtilitarioTexto.RemoverCaracteresEspeciais(data.ToString()) + ".pdf");
                }
                // Without visualizarBoleto, this is the result of the last per-boleto write.
                return retorno;
                        
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Like the standard path, but it uses the "Venda" configuration flags, always writes the
        /// merged PDF under nomeArquivo and opens it whenever that write succeeds, since there is
        /// no visualizarBoleto parameter here.
        /// </summary>
        private static Retorno GerarArquivoBoletoVenda(List<BoletoAdapter> boletos, ConfiguracaoAdapter configuracao, string nomeArquivo)
        {
            try
            {
                var boletoBancario = new BoletoBancario();
                var boletosBancarios = new List<BoletoBancario>();
                var retorno = new Retorno();
                if (!Directory.Exists(configuracao.DiretorioArquivoBoleto))
                    Directory.CreateDirectory(configuracao.DiretorioArquivoBoleto);

                foreach (var item in boletos)
                {
                    var boletoBancarioAuxiliar = new BoletoBancario();
                    var boletoOriginalAuxiliar = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(item);
                    boletoBancarioAuxiliar.CodigoBanco = short.Parse(item.CodigoBanco.ToString());
                    boletoBancarioAuxiliar.MostrarEnderecoCedente = true;
                    boletoBancarioAuxiliar.MostrarComprovanteEntrega = configuracao.ComprovanteEntregaVenda;
                    boletoBancarioAuxiliar.ExibirDemonstrativo = configuracao.ReciboPagadorVenda;
                    boletoBancarioAuxiliar.FormatoCarne = configuracao.FormatoCarneVenda;
                    boletoBancarioAuxiliar.Boleto = boletoOriginalAuxiliar;
                    boletoBancarioAuxiliar.OcultarInstrucoes = true;
                    boletoOriginalAuxiliar.Valida();
                    boletosBancarios.Add(boletoBancarioAuxiliar);                    
                    retorno = EscreverArquivo(boletoBancarioAuxiliar.MontaBytesPDF(false), configuracao.DiretorioArquivoBoleto + "\\" + item.NomeArquivo);
                    if (!retorno.Status)
                        return retorno;
                }

                var arquivo = boletoBancario.MontaBytesListaBoletosPDF(boletosBancarios, "", "", "", true, false, 1, 100f);
                retorno = EscreverArquivo(arquivo, configuracao.DiretorioArquivoBoleto + "\\" + nomeArquivo);
                
                if (retorno.Status)
                    Process.Start(configuracao.DiretorioArquivoBoleto + "\\" + nomeArquivo);

                return retorno;
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Writes no per-boleto files, only the merged PDF under nomeArquivo. Each boleto is still
        /// validated first, so one invalid boleto aborts before anything is written.
        /// </summary>
        private static Retorno GerarArquivoBoletoCarne(List<BoletoAdapter> boletos, ConfiguracaoAdapter configuracao, string nomeArquivo, bool visualizarBoleto)
        {
            try
            {
                var boletoBancario = new BoletoBancario();
                var boletosBancarios = new List<BoletoBancario>();                
                var layout = 0;                
                if (!Directory.Exists(configuracao.DiretorioArquivoBoleto))
                    Directory.CreateDirectory(configuracao.DiretorioArquivoBoleto);

                foreach (var item in boletos)
                {    
                    var boletoBancarioAuxiliar = new BoletoBancario();
                    var boletoOriginalAuxiliar = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(item);                    
                    boletoBancarioAuxiliar.CodigoBanco = short.Parse(item.CodigoBanco.ToString());
                    boletoBancarioAuxiliar.MostrarEnderecoCedente = true;
                    boletoBancarioAuxiliar.MostrarComprovanteEntrega = configuracao.ComprovanteEntregaComum;
                    boletoBancarioAuxiliar.ExibirDemonstrativo = configuracao.ReciboPagadorComum;
                    boletoBancarioAuxiliar.FormatoCarne = configuracao.FormatoCarneComum;
                    boletoBancarioAuxiliar.Boleto = boletoOriginalAuxiliar;
                    boletoBancarioAuxiliar.OcultarInstrucoes = true;
                    boletoOriginalAuxiliar.Valida();
                    boletosBancarios.Add(boletoBancarioAuxiliar);
                }

                // The layout follows the first flag that is true: comprovante de entrega gives 1,
                // recibo do pagador gives 2, and neither gives 3. When both flags are true the
                // layout is 1.
                if (configuracao.ComprovanteEntregaComum)
                    layout = 1;
                else if (configuracao.ReciboPagadorComum)
                    layout = 2;
                else
                    layout = 3;

                var arquivo = boletoBancario.MontaBytesListaBoletosPDF(boletosBancarios, "", "", "", true, false, layout, 100f);
                var retorno = EscreverArquivo(arquivo, configuracao.DiretorioArquivoBoleto + "\\" + nomeArquivo);

                // The file is opened only if it was written and the caller asked to view it; the
                // Retorno is returned either way.
                if (retorno.Status)
                {
                    if (visualizarBoleto)                    
                        Process.Start(configuracao.DiretorioArquivoBoleto + "\\" + nomeArquivo);
                }

                return retorno;
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Dispatches to the generator for the requested type; a value outside the three handled
        /// cases returns a failure Retorno with a message.
        /// </summary>
        public static Retorno EmitirBoletos(List<BoletoAdapter> boletos, ConfiguracaoAdapter configuracao, ETipoGeracaoBoleto tipoGeracao, string nomeArquivo, bool visualizarBoleto)
        {
            switch (tipoGeracao)
            {
                case ETipoGeracaoBoleto.Padrao:
                    return GerarArquivosBoletoPadrao(boletos, configuracao, visualizarBoleto);                    
                case ETipoGeracaoBoleto.Carne:                    
                    return GerarArquivoBoletoCarne(boletos, configuracao, nomeArquivo, visualizarBoleto);
                case ETipoGeracaoBoleto.Venda:
                    return GerarArquivoBoletoVenda(boletos, configuracao, nomeArquivo);
                default:
                    return new Retorno(false,"Nenhum tipo de boleto selecionado");                    
            }
        }

        /// <summary>
        /// Builds one remittance file for all boletos. The header cedente comes from configuration
        /// rather than from the boletos, and any exception is returned as a failed Retorno.
        /// </summary>
        public static Retorno GerarRemessa(List<BoletoAdapter> boletos, ConfiguracaoAdapter configuracao, string nomeArquivo)
        {
            try
            {
                if (!Directory.Exists(configuracao.DiretorioArquivoRemessa))
                    Directory.CreateDirectory(configuracao.DiretorioArquivoRemessa);

                ArquivoRemessa arquivoRemessa;
                string nomeDoarquivoSaida;
                // The layout name must match exactly, and the comparison is case-sensitive; any
                // other text, including null, falls to TipoArquivo.Outro.
                switch (configuracao.LeiauteRemessa)
                {
                    case "CNAB240":
                        arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB240);
                        break;
                    case "CNAB400":
                        arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB400);
                        break;
                    case "CBR643":
                        arquivoRemessa = new ArquivoRemessa(TipoArquivo.CBR643);
                        break;
                    default:
                        arquivoRemessa = new ArquivoRemessa(TipoArquivo.Outro);
                        break;
                }

                if (configuracao.CodigoBanco == (int)EBanco.Sicredi) //se for Sicredi não coloca a extensão no nome do arquivo
                    nomeDoarquivoSaida = configuracao.DiretorioArquivoRemessa + "\\" + nomeArquivo;
                else
                    nomeDoarquivoSaida = configuracao.DiretorioArquivoRemessa + "\\" + nomeArquivo + ".rem";

                // The output file is created, or truncated, before any boleto is converted, so a
                // later exception can leave an empty or partial file at this path. Its BaseStream
                // is what the library writes to.
                var fs = new StreamWriter(nomeDoarquivoSaida);
                var boletosRemessa = new Boletos();
                var carteira = new CarteiraAdapter { Numero = configuracao.Carteira };
                var boletoAuxiliar = new BoletoAdapter { Beneficiario = configuracao.Beneficiario, CodigoBanco = configuracao.CodigoBanco, VariacaoCarteira = configuracao.VariacaoCarteira, Carteira = carteira };
                // A single Remessa instance is assigned to every boleto in the batch.
                var remessa = new Remessa 
                { 
                    TipoDocumento = "1", // tipo 1 == normal
                    CodigoOcorrencia = "01" // entrada de titulo     
                };

                foreach (var item in boletos) 
                {
                    var boletoOriginalAuxiliar = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(item);
                    boletoOriginalAuxiliar.Remessa = remessa;
                    boletosRemessa.Add(boletoOriginalAuxiliar);
                }

                // The file sequence number goes through int.Parse of its string form, so it must
                // fit in an int. Success is reported once GerarArquivoRemessa returns without
                // throwing.
                arquivoRemessa.GerarArquivoRemessa("0", new Banco(configuracao.CodigoBanco), UtilitarioAdaptacaoBoletoNet.ObterCedentePreenchido(boletoAuxiliar), boletosRemessa, fs.BaseStream, int.Parse(configuracao.SequenciaArquivoRemessa.ToString()), configuracao.VersaoLayoutArquivoRemessa);
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }       
    }
}
