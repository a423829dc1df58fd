/*
 * Facade for attribute storage: fetch by code, save, update, delete one or many, and list all or
 * by category. Save and update hand back an IAtributo, while the deletes report only a bool.
 */
using System.Collections.Generic;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaAtributo: IObjetoRemoto
    {
        IAtributo ObtenhaAtributo(long intCod);
        IAtributo SalvarAtributo(IAtributo atributo);
        IAtributo AtualizarAtributo(IAtributo atributo);
        bool ExcluirAtributo(IAtributo atributo);
        bool ExcluirAtributos(IList<IAtributo> atributos);
        IList<IAtributo> ObtemListaAtributos();
        IList<IAtributo> ObtemListaAtributos(ICategoriaAtributos categoria);
    }
}
