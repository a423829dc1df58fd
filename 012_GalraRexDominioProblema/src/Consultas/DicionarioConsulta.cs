/*
 * Maps a display label to a database field and its data type.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Consultas
{
    public class DicionarioConsulta
    {
        public string Rotulo { get; set; }
        public string CampoDB { get; set; }
        public ETipoDado TipoDado { get; set; }
    }
}
