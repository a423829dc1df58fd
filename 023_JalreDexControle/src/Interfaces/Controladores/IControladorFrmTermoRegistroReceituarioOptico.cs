/*
 * Controller for the register term. It extends IControladorAbstratoApresentacao with validation,
 * issuing, RT search, company choice by code string, a settable RT, clearing and period lookup by
 * a long code.
 */
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorFrmTermoRegistroReceituarioOptico : IControladorAbstratoApresentacao
    {
        bool ValidaDadosEmissaoTermo();
        void ApresentarTermoRegistroReceituario();
        void BuscaRT(IPesquisaResponsavelTecnico formPesquisa);
        void DefinirEmpresa(string strCodigo);
        /// <summary>
        /// The RT is settable here, unlike the get-only RT of the RT screen controller.
        /// </summary>
        IResponsavelTecnico ResponsavelTecnico { get; set; }
        void LimparTela();
        void BuscaPeriodo(long codigo);
    }
}
