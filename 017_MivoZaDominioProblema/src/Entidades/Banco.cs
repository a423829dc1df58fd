/*
 * Holds a bank's record and checks, in Validar, that its bank number is nonzero and its name is
 * not empty.
 */
namespace MivoZa.DominioProblema.Entidades
{
    public class Banco
    {
        public long Codigo { get; set; }
        public int CodigoBanco { get; set; }
        public string Nome { get; set; }

        public bool Validar()
        {
            if (CodigoBanco == 0)
                return false;
            else if (Nome == "")
                return false;

            return true;
        }
    }
}
