/*
 * Declares a report controller contract that supplies an IEmpresa and turns a given list of
 * IOrdemColeta into a list of IGrupoOrdemColeta.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Relatorios
{
    public interface IControladorRelatorioOrdemColeta
    {       
        IEmpresa ObtemEmpresa();
        IList<IGrupoOrdemColeta> ObtemGruposDeOrdemColeta(IList<IOrdemColeta> listaOrdemColeta);
    }
}
