/*
 * Loads and saves one XmlDocument from a folder, and reads or writes that folder through the
 * machine-level SABRE_PATH environment variable. The two-argument constructor loads the file at
 * once, and Grave saves whichever document is current.
 */
using System;
using System.Xml;
using System.IO;

using JalteTia.Utilitarios;

namespace JalteTia.Utilitarios
{
    public class UtilitarioDeXML
    {
        private string _pasta;
        private string _arquivo;

        private XmlDocument xmlDoc;

        public UtilitarioDeXML(string pasta, string arquivo)
        {
            _pasta = pasta;
            Carregue(_arquivo = arquivo);
        }

        public UtilitarioDeXML()
        {
        }

        public static string PastaConfiguracao
        {
            get
            {
                // Read from the machine scope only; an undefined variable raises
                // ApplicationException instead of returning null.
                string caminhoExterno = Environment.GetEnvironmentVariable("SABRE_PATH", EnvironmentVariableTarget.Machine);
                if (caminhoExterno == null) throw new ApplicationException("O caminho dos arquivos de configuração não foi definido.");

                return caminhoExterno;
            }
            set
            {
                Environment.SetEnvironmentVariable("SABRE_PATH", value, EnvironmentVariableTarget.Machine);
            }
        }

        public XmlDocument XmlDoc
        {
            get { return xmlDoc; }
            set { xmlDoc = value; }
        }

        public bool Existe(string nome)
        {
            return File.Exists(ObtenhaCaminhoDoXml(nome));
        }

        public XmlDocument Carregue(string Nome)
        {
            // A missing file raises ApplicationException naming the file and folder; otherwise the
            // loaded document replaces the current one.
            if (!Existe(Nome))
                throw new ApplicationException(String.Format("Arquivo de propriedade {0} não encontrado na pasta {1}.", Nome, _pasta));

            xmlDoc = new XmlDocument();
            xmlDoc.Load(ObtenhaCaminhoDoXml(Nome));

            return xmlDoc;
        }

        public void Grave(string Nome)
        {
            xmlDoc.Save(ObtenhaCaminhoDoXml(Nome));
        }

        public string ObtenhaCaminhoDoXml(string Nome)
        {
            // A name that contains a backslash and is rooted is used as given. Anything else is
            // joined to the folder, so folder "C:\cfg" and name "a.xml" give "C:\cfg\a.xml".
            if (Nome.Contains(@"\") && Path.IsPathRooted(Nome))
                return Nome;

            if (_pasta.EndsWith(@"\"))
                return Path.Combine(_pasta, Nome);

            return Path.Combine(_pasta + @"\", Nome);
        }
    }
}
