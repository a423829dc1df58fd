/*
 * Municipality code screen contract: holds the search text and the list of found IMunicipioSetec,
 * exposes the user's selection, and can be shown or closed.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface ITelaCodigosMunicipiosSetec
    {
        List<IMunicipioSetec> MunicipiosEncontrados { set; get; }
        string ValorDeBusca { set; get; }

        IMunicipioSetec MunicipioSelecionado { get; }
        void Fechar();
        void Apresentar();
    }
}
