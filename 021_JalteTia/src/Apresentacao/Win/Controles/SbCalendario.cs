namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// Calendário da JalteTia: o mesmo editor de data que SbDateEdit, sob o nome que as telas usam.
    /// </summary>
    public class SbCalendario : SbDateEdit
    {
    }
}
