/*
 * Wraps an e-mail attachment as a readable stream, with an optional file name and full path, which
 * the SMTP provider turns into a MailMessage attachment. The path constructors check that the file
 * exists and open it read-only. The stream constructors take a stream the caller supplies.
 */
using System;
using System.IO;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class Anexo 
    {
        private Stream _arquivo;
        private string _caminhoENomeDoArquivo;
        private string _nomeDoArquivo;

        /// <summary>
        /// Name and path stay null here, so this attachment carries no file name.
        /// </summary>
        public Anexo(MemoryStream arquivo)
        {
            _arquivo = arquivo;
        }

        public Anexo(string arquivo)
        {
            if(! File.Exists(arquivo)) throw new ArgumentException("Arquivo " + arquivo + " inexistente!");
            _caminhoENomeDoArquivo = arquivo;
            // Only the final path segment is kept as the name; e.g. a path whose last segment is
            // relatorio.pdf yields relatorio.pdf.
            _nomeDoArquivo = obtemNomeDoArquivo(arquivo);
            _arquivo = new FileStream(arquivo, FileMode.Open, FileAccess.Read);
        }
		public Anexo(string arquivo, string nomeDoArquivo)
        {
             if(! File.Exists(arquivo)) throw new ArgumentException("Arquivo " + arquivo + " inexistente!");
            _caminhoENomeDoArquivo = arquivo;
            _nomeDoArquivo = nomeDoArquivo;
            _arquivo = new FileStream(arquivo, FileMode.Open, FileAccess.Read);
        }
        public Anexo(FileStream arquivo, string nomeDoArquivo, string path)
        {
            // The path is not checked against the disk. The full path joins path, the platform
            // separator and the name, e.g. folder "a" and name "b.txt" give a, separator, b.txt.
            _caminhoENomeDoArquivo = path +  System.IO.Path.DirectorySeparatorChar + nomeDoArquivo;
            _nomeDoArquivo = nomeDoArquivo;
            _arquivo = arquivo;
        }

        public Stream Stream
        {
            get { return _arquivo; }        
        }

        public string NomeDoArquivo
        {
            get { return _nomeDoArquivo; }
        }

        public string FullPathFileInfo
        {
            get { return _caminhoENomeDoArquivo; }
        }

        private string obtemNomeDoArquivo(string arquivo)
        {
            return Path.GetFileName(arquivo); 
        }
    }
}
