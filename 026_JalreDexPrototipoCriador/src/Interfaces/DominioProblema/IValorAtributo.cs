/*
 * Holds a single text value of one attribute for one patient.
 */
namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IValorAtributo
    {
        #region Propriedades
        long Codigo { get; set; }
        IPaciente Paciente { get; set; }
        IAtributo Atributo { get; set; }
        string Valor { get; set; }
        #endregion
    }
}
