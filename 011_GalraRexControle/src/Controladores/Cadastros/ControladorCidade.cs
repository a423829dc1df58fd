/*
 * Reads cities: Obter by numeric code returns a city from FachadaConsultaCadastroGeral, and
 * ObterCidadeDaEmpresa returns the city of a given company. Every other ControladorCadastro member
 * returns null, so no city is created, edited or deleted through this class.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace GalraRex.Controle.Controladores.Cadastros
{
    public class ControladorCidade : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return null;
        }

        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        public override Retorno Salvar(object entidade)
        {
            return null;
        }
    
        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }

        public override object Obter(string codigo)
        {
            return null;
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterCidade(codigo);
        }


        public Cidade ObterCidadeDaEmpresa(long codigoEmpresa)
        {
            return new FachadaConsultaCadastroGeral().ObterCidadeDaEmpresa(codigoEmpresa);
        }
    }
}
