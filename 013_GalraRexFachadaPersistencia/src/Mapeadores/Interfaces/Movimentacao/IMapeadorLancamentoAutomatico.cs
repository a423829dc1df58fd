/*
 * Declares one operation that persists a whole list of automatic entries in a single call and
 * returns nothing.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

using JalteTia.DominioProblema.AjudanteConsulta;


namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorLancamentoAutomatico
    {
        void SalveLancamentoAutomatico(IList<ILancamentoAutomatico> listaLancamentoAutomaticos);
    }
}
