/*
 * Holds a driver's code, name and CPF; ModalRodoviarioMDFe keeps a list of these.
 */
namespace GalraRex.DominioProblema.Cadastros
{
    public class Motorista
    {
        public long Codigo { get; set; }
        public string Nome { get; set; }
        public string CPF { get; set; }
    }
}
