/*
 * Pairs a display label with a database field name and that field's ETipoDado.
 */
using ForcaDeVendas.DominioProblema.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Consultas
{
    public class DicionarioConsulta
    {
        public string Rotulo { get; set; }
        public string CampoDB { get; set; }
        public ETipoDado TipoDado { get; set; }
    }
}
