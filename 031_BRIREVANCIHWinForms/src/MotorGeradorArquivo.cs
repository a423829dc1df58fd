/*
 * Writes one report as a UTF-8 CSV file in the configuration folder, named after the file type's
 * Descricao. Each generation method builds a formatter from the layout and the type's separator.
 * It fetches records through a newly created data facade, each record as a dictionary keyed by
 * int. It then joins the formatted lines with CRLF and writes all the text in a single call. The
 * two methods differ only in which query runs and whether it filters by supplier or by the
 * first-report flag.
 */
namespace BRIREVAN.CIH_WinForms
{
    using System;
    using System.IO;
    using System.Text;
    using System.Collections.Generic;
    using BRIREVAN.FachadaPersistencia.Criadores;
    using BRIREVAN.FachadaPersistencia.Utilitarios;
    using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
    using BRIREVAN.FachadaPersistencia.DominioDoProblema;
    using JalteTia.Apresentacao.Gerenciadores;
    using JalteTia.Enumeradores.Apresentacao;

    public class MotorGeradorArquivo
    {
        private LayoutArquivo _layout;
        private ETipoArquivo _tipoArquivo;

        /// <summary>
        /// The file type supplies the output name and separator; the layout drives how each record
        /// becomes a line.
        /// </summary>
        public MotorGeradorArquivo(ETipoArquivo tipoArquivo, LayoutArquivo layout)
        {
            this.TipoArquivo = tipoArquivo;
            this.Layout = layout;
        }

        public LayoutArquivo Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }

        public ETipoArquivo TipoArquivo
        {
            get { return _tipoArquivo; }
            set { _tipoArquivo = value; }
        }

        public void GerarArquivoSabreIndirectCustomer(string codigoDistribuidor, DateTime dataInicio, DateTime dataFim, bool primeiroRelatorio)
        {
            // With Descricao "X", the target is the configuration folder plus "X.csv".
            string arquivo = Path.Combine(JalteTia.Utilitarios.UtilitarioSistema.PastaConfiguracao, TipoArquivo.Descricao + ".csv");
            // Append is false, so an existing file is truncated as soon as it is opened, before
            // the query runs.
            StreamWriter streamWriter = new StreamWriter(arquivo, false, Encoding.UTF8);
            FormatadorDados2Layout formatador = new FormatadorDados2Layout(Layout, TipoArquivo.Separador);
            IList<IDictionary<int, object>> registros = ObtenhaFachadaFonteDados().ObtenhaTodosIndirectCustomer(dataInicio, dataFim, primeiroRelatorio, codigoDistribuidor);
            StringBuilder registrosTexto = new StringBuilder();

            foreach (IDictionary<int, object> registro in registros)
            {
                // One line per record, each ending in CRLF including the last; an empty result
                // leaves an empty file.
                registrosTexto.Append(formatador.MonteLinha(registro)).Append("\r\n");
            }
            streamWriter.Write(registrosTexto.ToString());
            // Close flushes the buffered text to disk; Dispose after it has nothing left to
            // release.
            streamWriter.Close();
            streamWriter.Dispose();
        }

        public void GerarArquivoSabreSellOut(string codigoDistribuidor, DateTime dataInicio, DateTime dataFim, string codigoFornecedor)
        {
            string arquivo = Path.Combine(JalteTia.Utilitarios.UtilitarioSistema.PastaConfiguracao, TipoArquivo.Descricao + ".csv");
            StreamWriter streamWriter = new StreamWriter(arquivo, false, Encoding.UTF8);
            FormatadorDados2Layout formatador = new FormatadorDados2Layout(Layout, TipoArquivo.Separador);
            // Same flow as the indirect-customer method, but the query filters by supplier code
            // instead of the first-report flag.
            IList<IDictionary<int, object>> registros = ObtenhaFachadaFonteDados().ObtenhaTodosSellOut(dataInicio, dataFim, codigoFornecedor, codigoDistribuidor);
            StringBuilder registrosTexto = new StringBuilder();

            foreach (IDictionary<int, object> registro in registros)
            {
                registrosTexto.Append(formatador.MonteLinha(registro)).Append("\r\n");
            }
            streamWriter.Write(registrosTexto.ToString());
            streamWriter.Close();
            streamWriter.Dispose();
        }

        //Obtem uma Fabrica de Acesso dos Dados, Instancia e Retorna ela.
        public IFachadaFonteDados ObtenhaFachadaFonteDados()
        {
            // Each call builds a new facade, so every generation uses its own data-source
            // instance.
            return CriadorDeFachadas.CrieFachadaFonteDados();
        }


    }
}
