/*
 * Describes a clinic with one prescriber, while IPrescritor keeps a list of clinics back.
 */
namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IClinica
    {
        #region Propriedades
        long Codigo { get; set; }
        string Nome{ get; set; }

        IPrescritor Prescritor { get; set; }
        #endregion
    }
}
