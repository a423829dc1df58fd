/*
 * Control-panel record contract: records are fetched by ETipoRegistroPainelControle or all
 * together, save and change return nothing, and delete returns bool.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorPainelControle
    {
        IRegistroPainelControle Obtenha(ETipoRegistroPainelControle tipoRegistro);

        void Salvar(IRegistroPainelControle registro);

        void Alterar(IRegistroPainelControle registro);

        bool Excluir(IRegistroPainelControle registro);

        IList<IRegistroPainelControle> ObtenhaTodos();
    }
}
