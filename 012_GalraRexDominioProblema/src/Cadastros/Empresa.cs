/*
 * Holds a company's registration data, phone, city and address.
 */
namespace GalraRex.DominioProblema.Cadastros
{
    public class Empresa
    {
        public long Codigo { get; set; }
        public string Cnpj { get; set; }
        public string NomeFantasia { get; set; }
        public string RazaoSocial { get; set; }
        public string Telefone { get; set; }
        public Cidade Cidade { get; set; }
        public Endereco Endereco { get; set; }

        public Empresa()
        {
            // Only Endereco is created here, and its own constructor adds a Cidade; the company's
            // Cidade property stays null until assigned.
            Endereco = new Endereco();
        }
    }
}
