namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    /// <summary>
    /// Kind stored in tb_email.tipo_email for an address written by this part. A customer's
    /// address is written as its main and NF-e address, the kind the ERP numbers 5.
    /// </summary>
    public enum ETipoEmail
    {
        Cliente = 5
    }
}
