/*
 * Search controller contract whose one addition sets the company shown on the screen.
 */
namespace SPED.Controle.Interfaces.Controladores
{
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using JalteTia.Apresentacao.Pesquisa.Interfaces;

    public interface IControladorPesquisa : IControladorAbstratoApresentacao
    {
        void DefinaEmpresa(IEmpresa emrpesa);
    }
}
