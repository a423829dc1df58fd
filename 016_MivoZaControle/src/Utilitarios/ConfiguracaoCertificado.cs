using System.Security.Cryptography.X509Certificates;
using MivoZa.DominioProblema.Entidades;

namespace MivoZa.Controle.Utilitarios
{
    /// <summary>
    /// Classe que representa as informações necessárias ao certificado digital
    /// </summary>
    public class ConfiguracaoCertificado
    {
        /// <summary>
        /// Obtém ou define o tipo do certificado digital
        /// </summary>
        public TipoCertificado TipoCertificado { get; set; }
        /// <summary>
        /// Obtém ou define o número serial do certificado digital
        /// </summary>
        public string Serial { get; set; }
        /// <summary>
        /// Obtém ou define a informação do arquivo digital em bytes
        /// </summary>
        public byte[] ArrayBytesArquivo { get; set; }
        /// <summary>
        /// Obtém ou define o caminho físico do arquivo digital
        /// </summary>
        public string Arquivo { get; set; }
        /// <summary>
        /// Obtém ou define a senha do arquivo digital
        /// </summary>
        public string Senha { get; set; }
        /// <summary>
        /// Obtém ou define o Id chave do cache de configuração temporária do certificado digital
        /// </summary>
        public string CacheId { get; set; }
        /// <summary>
        /// Obtém ou define um valor que determina se os dados do certificado ficarão armazenados na cache
        /// </summary>
        public bool ManterDadosEmCache { get; set; }
        /// <summary>
        /// Signature method for the signed XML, kept as text; nothing here gives it a default, so
        /// it stays null until a caller sets it.
        /// </summary>
        public string SignatureMethodSignedXml { get; set; }
        /// <summary>
        /// Digest method for the signed reference; likewise null until set.
        /// </summary>
        public string DigestMethodReference { get; set; }
    }
}
