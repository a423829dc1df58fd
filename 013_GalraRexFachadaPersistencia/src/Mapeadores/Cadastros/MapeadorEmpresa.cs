/*
 * Read mapper for Empresa on the empresas table keyed by codigo; it only overrides
 * PreencherDominioProblema, which copies each company's columns into the object and resolves the
 * city through a separate mapper.
 */
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorEmpresa : MapeadorCRUD<Empresa>
    {
        public MapeadorEmpresa()
            : base()
        {
            Tabela = "empresas";
            this.CampoIdentificador = "codigo";
        }

        protected override Empresa PreencherDominioProblema(ICursor cursor)
        {
            Empresa empresa = new Empresa();
            

            empresa.Codigo = cursor.ObtenhaLongo("codigo");
            // The CNPJ comes from the column cgc and the legal name from nome.
            empresa.Cnpj = cursor.ObtenhaString("cgc");
            empresa.NomeFantasia = cursor.ObtenhaString("fantasia");
            empresa.RazaoSocial = cursor.ObtenhaString("nome");
            empresa.Telefone = cursor.ObtenhaString("telefone");
            // A new MapeadorCidade runs one more lookup for every company read, passing the city
            // code as text.
            empresa.Cidade = new MapeadorCidade().ObterRegistro(cursor.ObtenhaString("cod_cidade"));
            empresa.Endereco.Bairro = cursor.ObtenhaString("bairro");
            empresa.Endereco.Logradouro = cursor.ObtenhaString("logradouro");
            empresa.Endereco.Complemento = cursor.ObtenhaString("complemento");
            empresa.Endereco.Numero = cursor.ObtenhaString("numero");
            empresa.Endereco.Cep = cursor.ObtenhaString("cep");

            return empresa;
        }
    }
}
