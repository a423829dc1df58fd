/*
 * Header for the grade stock report; it shares NumeroMaximoDeTamanhos and NaoMostrarPreco and
 * takes grades as a set-only untyped list.
 */
using System.Collections;

namespace GalraRex.Controle.Interfaces.CIH.Estoque.Relatorios
{
    public interface IRelatorioPosicaoEstoqueGradeCabecalho
    {
        int NumeroMaximoDeTamanhos { get; set; }

        void NaoMostrarPreco();

        IList Grades { set; }
    }
}
