/*
 * Holds a cost center: its code, name, a main flag and the code of the company it belongs to.
 */
namespace GalraRex.DominioProblema.Cadastros
{
    public class CentroCusto
    {
        public long Codigo { get; set; }
        public string Nome { get; set; }
        public bool Principal { get; set; }
        public long Empresa { get; set; }
    }
}
