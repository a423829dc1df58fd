/*
 * Describes one generic filter: a database column, a criterion, the value as text and its data
 * type.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Consultas
{
    public class ConsultaGenerica
    {
        public string CampoDb { get; set; }
        public ECriterioConsulta Criterio { get; set; }
        public string Valor { get; set; }
        public ETipoDado TipoDado { get; set; }
    }
}
