/*
 * Reads, saves, changes, deletes and lists control-panel records by handing each call to an
 * IMapeadorPainelControle from CriadorMapeadorConfiguracoes. No field is kept, and every method
 * requests the mapper again.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaPainelControle : ObjetoRemotoAbstrato, IFachadaPainelControle
    {
        #region IFachadaPainelControle Members

        public IRegistroPainelControle Obtenha(ETipoRegistroPainelControle tipoRegistro)
        {
            // A record is found by its ETipoRegistroPainelControle value, not by a numeric code.
            // What comes back when no record of that type exists is decided by the mapper.
            return ObtenhaMapeadorPainelControle().Obtenha(tipoRegistro);
        }

        public void Salvar(IRegistroPainelControle registro)
        {
            ObtenhaMapeadorPainelControle().Salvar(registro);
        }

        public void Alterar(IRegistroPainelControle registro)
        {
            ObtenhaMapeadorPainelControle().Alterar(registro);
        }

        public bool Excluir(IRegistroPainelControle registro)
        {
            // The success flag comes straight from the mapper.
            return ObtenhaMapeadorPainelControle().Excluir(registro);
        }

        public IList<IRegistroPainelControle> ObtenhaTodos()
        {
            return ObtenhaMapeadorPainelControle().ObtenhaTodos();
        }

        #endregion

        #region

        private IMapeadorPainelControle ObtenhaMapeadorPainelControle()
        {
            return CriadorMapeadorConfiguracoes.CrieMapeadorPainelControle();
        }

        #endregion
    }
}
