namespace MivoZa.Controle.Utilitarios
{
    /// <summary>
    /// Tipos de certificado.
    /// </summary>
    public enum TipoCertificado
    {
        /// <summary>
        /// Certificado A1 localizado no reporitorio do windows.
        /// </summary>
        A1Repositorio = 0,
        /// <summary>
        /// Certificado A1 localizado em um arquivo.
        /// </summary>
        A1Arquivo = 1,
        /// <summary>
        /// Certificado A3 comprado e defino de um chip de um PF ou PJ.
        /// </summary>
        A3 = 2,
        /// <summary>
        /// Certificado A1 como um ByteArray.
        /// </summary>
        A1ByteArray = 3
    }
}
