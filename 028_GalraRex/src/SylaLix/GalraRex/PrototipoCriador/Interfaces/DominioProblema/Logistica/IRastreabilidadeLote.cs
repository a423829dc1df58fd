namespace SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    /// <summary>
    /// A lot of a traced stock item, with its net and gross weight.
    /// </summary>
    public interface IRastreabilidadeLote
    {
        long Codigo { get; set; }
        long CodigoVinculoRast { get; set; }
        string NumeroLote { get; set; }
        decimal PesoLiquido { get; set; }
        decimal PesoBruto { get; set; }
    }
}
