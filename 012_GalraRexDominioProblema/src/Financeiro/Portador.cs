/*
 * Bearer record that holds identification, address, balances, credit limit and bank settings as
 * plain properties.
 */
using GalraRex.DominioProblema.Cadastros;

namespace GalraRex.DominioProblema.Financeiro
{
    public class Portador
    {
        /// <summary>
        /// The address is created here, so Endereco is not null right after construction and
        /// callers can set its fields without allocating one first.
        /// </summary>
        public Portador()
        {
            this.Endereco = new Endereco();
        }

        public long Codigo { get; set; }
        public string Nome { get; set; }
        public Endereco Endereco { get; set; }
        public string Cgc { get; set; }
        public string Telefone { get; set; }
        public long PortadorPadrao { get; set; }
        public long PrevisaoInativa { get; set; }
        public string ContaContabil { get; set; }
        /// <summary>
        /// Balances, limit and interest are double; SaldoTodosLancamentos is a short, not a bool.
        /// </summary>
        public double Saldo { get; set; }
        public double SaldoConciliado { get; set; }
        public double LimiteCredito { get; set; }
        public short SaldoTodosLancamentos { get; set; }
        public double Juros { get; set; }
        public long Empresa { get; set; }
        public string CodigoBanco { get; set; }
        public long CodigoConfiguracaoBoleto { get; set; }
    }
}
