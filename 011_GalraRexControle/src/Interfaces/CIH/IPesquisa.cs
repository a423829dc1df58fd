/*
 * Base search screen: run the query, show it, and focus its grid.
 */
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH
{
    public interface IPesquisa : ITela
    {
        void ExecutaConsulta();

        void Apresentar();

        void SetFocusGrade();
    }
}
