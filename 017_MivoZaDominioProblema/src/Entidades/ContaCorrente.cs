/*
 * Describes a bank account and checks that its fields are filled in. The constructor creates an
 * empty Banco, so Validar fails on a new account until Banco.Codigo is set.
 */
namespace MivoZa.DominioProblema.Entidades
{
    public class ContaCorrente
    {
        public long Codigo { get; set; }
        public Banco Banco { get; set; }
        public string Descricao { get; set; }
        public string NumeroAgencia { get; set; }
        public string DvAgencia { get; set; }
        public string NomeAgencia { get; set; }
        public string NumeroContaCorrente { get; set; }
        public string DvContaCorrente { get; set; }
        public string OperacaoConta { get; set; }

        public ContaCorrente()
        {
            Banco = new Banco();
        }

        public bool Validar()
        {
            // Checks run in order and stop at the first failure. Banco is tested for null before
            // its Codigo is read, strings are compared only with the empty string, and
            // OperacaoConta is not checked.
            if (Banco == null) return false;
            else if (Banco.Codigo == 0) return false;
            else if (Descricao == "") return false;
            else if (NumeroAgencia == "") return false;
            else if (DvAgencia == "") return false;
            else if (NomeAgencia == "") return false;
            else if (NumeroContaCorrente == "") return false;
            else if (DvContaCorrente == "") return false;

            return true;
        }
    }
}
