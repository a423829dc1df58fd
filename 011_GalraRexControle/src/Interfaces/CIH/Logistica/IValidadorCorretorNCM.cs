/*
 * Screen contract on ITela that holds a grid of DTOProdutoNCM rows, redraws it on request with
 * AtualizaGrade and returns the rows the user selected.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.dto;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Logistica
{
    public interface IValidadorCorretorNCM:ITela
    {
        IList<DTOProdutoNCM> DadosGrade { get; set; }

        IList<DTOProdutoNCM> ObtenhaItensSelecionados();
        void AtualizaGrade();
    }

}
