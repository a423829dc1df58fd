/*
 * Two cadastro controllers that look up records by numeric code, each through a new
 * FachadaConsultaCadastroGeral created per call. ControladorMotorista fetches motorista records
 * and ControladorVeiculo fetches veiculo records, while their other overrides return null.
 */
using JalteTia.DominioProblema;
using GalraRex.Controle.Controladores.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.DominioProblema.Papel;

namespace GalraRex.Controle.Controladores.Cadastros;

public class ControladorMotorista : ControladorCadastro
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
        // A new facade is built on every call, so no state is kept between lookups. The result is
        // whatever ObterMotorista returns, typed as object.
        return new FachadaConsultaCadastroGeral().ObterMotorista(codigo);
    }
}

public class ControladorVeiculo : ControladorCadastro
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
        // Follows the same pattern as ControladorMotorista.Obter(long), but delegates to
        // ObterVeiculo.
        return new FachadaConsultaCadastroGeral().ObterVeiculo(codigo);
    }
}
