/*
 * Carries one query item as three texts: concept, operator and value.
 */
namespace JalteTia.DominioProblema.AjudanteConsulta
{
    public class DtoItensConsulta
    {
        public string Conceito { get; set; }
        public string Operador { get; set; }
        public string Valor { get; set; }
    }
}
