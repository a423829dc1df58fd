/*
 * Describes the holder of the collection account and checks that its required data are filled in.
 * The constructor creates an empty account and address, and the account's own constructor creates
 * its Banco, so Validar can read ContaCorrente.Codigo and ContaCorrente.Banco.CodigoBanco without
 * a null check.
 */
using GalraRex.DominioProblema.Cadastros;

namespace MivoZa.DominioProblema.Entidades
{
    public class Beneficiario
    {
        public long Codigo { get; set; }
        public ContaCorrente ContaCorrente { get; set; }
        public string CodigoBeneficiario { get; set; }
        public string DvBeneficiario { get; set; }
        public string Nome { get; set; }
        public string CpfCnpj { get; set; }
        public string CodigoTransmissaoCNAB400 { get; set; }
        public string CodigoTransmissaoCNAB240 { get; set; }
        public int TipoPessoa { get; set; }
		public Endereco Endereco { get; set; }

        public Beneficiario()
        {
            ContaCorrente = new ContaCorrente();
			Endereco = new Endereco();
        }

        public bool Validar()
        {
            if (ContaCorrente.Codigo == 0)
                return false;
            else if (CodigoBeneficiario == "")
                return false;
            else if (DvBeneficiario == "")
                return false;
            else if (Nome == "")
                return false;
            else if (CpfCnpj == "")
                return false;
            else if (ContaCorrente.Banco.CodigoBanco == 33 
                && CodigoTransmissaoCNAB400 == ""
                && CodigoTransmissaoCNAB240 == "")
                return false;

            return true;
        }
    }
}
