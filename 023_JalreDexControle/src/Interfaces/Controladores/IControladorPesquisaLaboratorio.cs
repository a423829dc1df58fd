/*
 * Controller with one entry point that runs the laboratory search.
 */
using JalreDex.Controle.Interfaces.CIH;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaLaboratorio
    {
        void PesquisaLaboratorio();
    }
}
