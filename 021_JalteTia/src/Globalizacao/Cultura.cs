/*
 * Serves localized messages from a language XML file in the configuration folder, chosen by the
 * configured culture name. The culture is read once from the application settings. The file name
 * is derived from it, defaulting to "pt-Br", and messages are looked up by index with XPath,
 * loading or reloading the file when needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using JalteTia.Utilitarios;

namespace JalteTia.Globalizacao
{
    #region Documentação

    /// <summary>
    /// Classe para Gerenciar as mensagens de acordo com o seu XML.
    /// </summary>
    #endregion
    public class Cultura
    {
        private static string _local = CarregueLocal();
        /// <summary>
        /// Must stay below _local: static initializers run in textual order, and NomeArquivo reads
        /// Local, which would otherwise still be null and fall back to "pt-Br".
        /// </summary>
        private static UtilitarioDeXML _xmlUtil = new UtilitarioDeXML(UtilitarioSistema.PastaConfiguracao, NomeArquivo);

        #region [Propriedades]
        internal static string NomeArquivo
        {
            get
            {
                // The getter writes the default back into Local, so after the first read an empty
                // culture stays "pt-Br". Example: Local "en-US" gives "SabreLinguagem.en-US.xml".
                Local = string.IsNullOrEmpty(Local) ? "pt-Br" : Local;
                return "SabreLinguagem." + Local + ".xml";
            }
        }
        public static UtilitarioDeXML XmlUtil
        {
            get { return _xmlUtil; }
            set { _xmlUtil = value; }
        }
        public static String Local
        {
            get { return _local; }
            set { _local = value; }
        }

        public static CultureInfo InformacaoCultura
        {
            // Returns the thread's current culture, which is independent of the Local value used
            // to choose the XML file.
            get { return CultureInfo.CurrentCulture; }
        }
        #endregion

        #region [Métodos]

        private static string CarregueLocal()
        {
            return PropriedadesAplicacao.Instancia.Configuracoes.Cultura;
        }

        public static IList<string> ObtenhaLinguagens()
        {
            IList<string> lista = new List<string>();
            string caminho = UtilitarioSistema.PastaConfiguracao;
            foreach (var file in System.IO.Directory.GetFiles(caminho))
            {
                if (IsSabreLinguegemXML(file))
                {
                    // Takes the second dot-separated part of the file name, e.g.
                    // "SabreLinguagem.pt-Br.xml" gives "pt-Br".
                    lista.Add(System.IO.Path.GetFileName(file).Split('.')[1]);
                }
            }
            return lista;
        }

        private static bool IsSabreLinguegemXML(object file)
        {
            // Matches on the full path text, so any path containing "SabreLinguagem" counts.
            return file.ToString().Contains(@"SabreLinguagem");
        }


        public static string ObtenhaMensagem(string indice)
        {
            if (XmlUtil.XmlDoc == null)
                XmlUtil.Carregue(NomeArquivo);
            string xpath = "//rotulo[@indice=" + indice + "]";
            // Returns an empty string when the file could not be loaded or the index is null or
            // empty; callers such as AplicacaoException treat empty as "use the default text".
            if (XmlUtil.XmlDoc == null || string.IsNullOrEmpty(indice)) return "";

            XmlNode node = XmlUtil.XmlDoc.SelectSingleNode(xpath);
            // A missing label triggers one reload of the file and a single retry before the lookup
            // gives up.
            if (node == null)
            {
                XmlUtil.Carregue(NomeArquivo);
                node = XmlUtil.XmlDoc.SelectSingleNode(xpath);
            }
            // Missing labels resolve to an empty string rather than null.
            return node == null ? "" : node.Attributes["mensagem"].Value;
        }
        #endregion
    }
}
