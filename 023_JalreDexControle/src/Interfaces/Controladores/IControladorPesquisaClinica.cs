/*
 * Controller with one entry point that runs the clinic search.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.Controle.Interfaces.CIH;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaClinica
    {
        void PesquisaClinica();
    }
}
