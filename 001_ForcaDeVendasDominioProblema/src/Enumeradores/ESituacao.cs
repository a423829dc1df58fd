namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    /// <summary>
    /// State of an item exchanged with the devices; read from the SITREG column as a number.
    /// </summary>
    public enum ESituacao
    {
        Novo = 1,
        Editado = 2,
        Excluido = 3
    }
}
