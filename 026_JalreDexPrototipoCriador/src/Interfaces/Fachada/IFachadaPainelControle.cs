/*
 * Facade for control-panel records: fetch one by its type enum, save, change, delete, and list
 * all.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaPainelControle:IObjetoRemoto
    {
        /// <summary>
        /// Looks up by ETipoRegistroPainelControle alone, matching the TipoRegistro property of
        /// IRegistroPainelControle.
        /// </summary>
        IRegistroPainelControle Obtenha(ETipoRegistroPainelControle tipoRegistro);
        void Salvar(IRegistroPainelControle registro);
        void Alterar(IRegistroPainelControle registro);
        bool Excluir(IRegistroPainelControle registro);
        IList<IRegistroPainelControle> ObtenhaTodos();
    }
}
