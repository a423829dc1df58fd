/*
 * Holds the payee of a payment: name, tax number and bank account as strings, plus an address. The
 * constructor creates the address and its city so callers can set Endereco.Cidade fields at once.
 */
using GalraRex.DominioProblema.Cadastros;

namespace MivoZa.DominioProblema.Entidades
{
    public class Favorecido
    {
        public long Codigo { get; set; }
		  public string Nome { get; set; }
        public string CpfCnpj { get; set; }
        public string CodigoBanco { get; set; }
		  public string Agencia { get; set; }
        public string DVAgencia { get; set; }
        public string Conta { get; set; }
        public string DVConta { get; set; }
        public Endereco Endereco;

        public Favorecido() 
        {
            Endereco = new Endereco();
            Endereco.Cidade = new Cidade();
        }
    }
}
