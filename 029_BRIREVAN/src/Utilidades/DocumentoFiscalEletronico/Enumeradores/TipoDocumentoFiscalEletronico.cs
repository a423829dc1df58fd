namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores
{
    /// <summary>Kind of fiscal document a middleware issues.</summary>
    public enum TipoDocumentoFiscalEletronico
    {
        NFSe
    }

    /// <summary>Where the NF-e is issued: on this machine (Zeus connector) or by the cloud service.</summary>
    public enum TipoPlataformaEmissao
    {
        Local = 1,
        Nuvem = 2
    }
}
