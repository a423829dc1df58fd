/*
 * Writes each Log record to its own text file in a LOGS folder under
 * UtilitarioSistema.PastaConfiguracao. CriarLog builds the file name and five content lines, then
 * EscreverArquivo creates the folder when it is absent and writes the file.
 */
using System.IO;
using System;


namespace JalteTia.Utilitarios.Logger
{
    public class UtilitarioLogSimples
    {
        /// <summary>
        /// Built from PastaConfiguracao on every get.
        /// </summary>
        private static string LocalArquivo { get { return UtilitarioSistema.PastaConfiguracao + @"\LOGS\"; } }
        private const string TipoArquivo = ".logsabre";

        /// <summary>
        /// The file name takes the form Metodo(Classe(stamp)).logsabre, with the stamp from
        /// ObterDataHoraAtual. If a file with the same name already exists, WriteAllLines
        /// overwrites it.
        /// </summary>
        public static void CriarLog(Log log)
        {
            // define o nome do arquivo com o nomeDoMetodo + nomeDaClasse + DataEHora
            string nomeArquivo = log.Metodo + "(" + log.Classe + "(" + ObterDataHoraAtual() + "" + "))" + UtilitarioLogSimples.TipoArquivo;

            // cria o conteudo do arquivo de log
            string[] conteudo = { DateTime.Now.ToString(), "Mensagem: " + log.Mensagem, "Exceção: " + log.Exception, "Metodo: " + log.Metodo, "Classe: " + log.Classe };

            // grava o log no disco
            EscreverArquivo(conteudo, nomeArquivo);
        }

        public static void EscreverArquivo(string[] linhas, string nomeArquivo)
        {
            if (!Directory.Exists(UtilitarioLogSimples.LocalArquivo))
            {
                Directory.CreateDirectory(UtilitarioLogSimples.LocalArquivo);
            }

            File.WriteAllLines(UtilitarioLogSimples.LocalArquivo + nomeArquivo, linhas);
        }
        /// <summary>
        /// Builds the stamp from letter-tagged fields of DateTime.Now, with no zero padding. For
        /// example, minute 5, second 7 and millisecond 30 end the stamp as m5s7m30.
        /// </summary>
        public static string ObterDataHoraAtual()
        {
            string dataLog = "";

            dataLog += "a";
            dataLog += Convert.ToString(DateTime.Now.Year);
            dataLog += "m";
            dataLog += Convert.ToString(DateTime.Now.Month);
            dataLog += "d";
            dataLog += Convert.ToString(DateTime.Now.Day);
            dataLog += "m";
            dataLog += Convert.ToString(DateTime.Now.Minute);
            dataLog += "s";
            dataLog += Convert.ToString(DateTime.Now.Second);
            dataLog += "m";
            dataLog += Convert.ToString(DateTime.Now.Millisecond);

            return dataLog;
        }
    }
}
