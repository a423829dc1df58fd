/*
 * Service invoice hub screen: the caller writes the dtoCentralNfse rows, reads the selected row
 * and the period and number filters as strings, and asks the user for two yes/no confirmations,
 * one on removing the movement and one on deletion.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao
{
    public interface ITelaCentralNfse
    {
        IList<dtoCentralNfse> Itens { set; }
        dtoCentralNfse ItemSelecionado { get; }

        string PeriodoInicial { get; set; }
        string PeriodoFinal { get; set; }
        string NumeroNf { get; set; }

        bool ConfirmeSeDeveEliminarMovimentacao();

        bool ConfirmeExclusao();

    }
}
