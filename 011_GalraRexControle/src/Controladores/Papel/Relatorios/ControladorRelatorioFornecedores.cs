/*
 * Supplies report screens with the company stored under the EmpresaLogada key of the current
 * session, read again on each call with no caching.
 */
using GalraRex.Controle.Interfaces.Controladores.Papel.Relatorio;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Controladores.Papel.Relatorios
{
    public class ControladorRelatorioFornecedores : IControladorRelatorioFornecedores
    {
        public IEmpresa ObtemEmpresa()
        {
            return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
        }
    }
}
