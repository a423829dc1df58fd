/*
 * Base for search screens: run the query, show the screen, focus the results grid.
 */
using JalteTia.Apresentacao.Interfaces;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface IPesquisa : ITela
    {
        void ExecutaConsulta();
        void Apresentar();
        void SetFocusGrade();
    }
}
