/*
 * Holds the same measurement strings as IDefinicaoOcular but in a flat form. It carries both enums
 * itself, so one record names its position and definition without a parent IPosicaoOcular.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IDetalhesPrescricao
    {
        #region Propriedades
        long Codigo { get;set; }
        string Adicao { get; set; }
        string ALT { get; set; }
        string CIL { get; set; }
        string Curva { get; set; }
        string Diametro { get; set; }
        string DNP { get; set; }
        string Eixo { get; set; }
        string ESF { get; set; }
        EPosicaoOcular PosicaoOcular { get; set; }
        EDefinicaoOcular DefinicaoOcular { get; set; }
        #endregion
    }
}
