/*
 * Describes one query condition: a database field name, an ECriterioConsulta criterion, the value
 * as text and its ETipoDado.
 */
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Consultas
{
    public class ConsultaGenerica
    {
        public string CampoDb { get; set; }
        public ECriterioConsulta Criterio { get; set; }
        public string Valor { get; set; }
        public ETipoDado TipoDado { get; set; }
    }
}
