namespace MivoZa.DominioProblema.Enumeradores
{
    /// <summary>
    /// How a slip setting registers its slips, as chosen on the setting screen ("Inativo",
    /// "Ativo"): through the remittance file, or online with the bank.
    /// </summary>
    public enum EStatusRegistroOnline
    {
        ArquivoRemessa = 0,
        RegistroOnline = 1
    }
}
