/*
 * Exposes attribute lookup, save, update, delete and listing as a remote-capable object. Each call
 * goes straight to an attribute mapper with its arguments unchanged, and the mapper's result comes
 * back as is. No mapper is kept in a field: each method asks the optical-prescription mapper
 * creator for one when it is called, so the facade holds no state between calls.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaAtributo : ObjetoRemotoAbstrato, IFachadaAtributo
    {
        #region IFachadaAtributo Members

        public IAtributo ObtenhaAtributo(long intCod)
        {
            return GetMapeadorAtributo().ConsultaAtributo(intCod);
        }

        public IAtributo SalvarAtributo(IAtributo atributo)
        {
            return GetMapeadorAtributo().SalvarAtributo(atributo);
        }

        public IAtributo AtualizarAtributo(IAtributo atributo)
        {
            return GetMapeadorAtributo().AlterarAtributo(atributo);
            
        }

        public bool ExcluirAtributo(IAtributo atributo)
        {
            return GetMapeadorAtributo().ExcluirAtributo(atributo);
        }

        public bool ExcluirAtributos(IList<IAtributo> atributos)
        {
            return GetMapeadorAtributo().ExcluirAtributos(atributos);
        }

        public IList<IAtributo> ObtemListaAtributos()
        {
            return GetMapeadorAtributo().ObtemListaAtributos();
        }

        public IList<IAtributo> ObtemListaAtributos(ICategoriaAtributos categoria)
        {
            return GetMapeadorAtributo().ObtemListaAtributos(categoria);
        }

        #endregion

        /// <summary>
        /// Every public member calls this, so whatever instance the creator's Crie resolves serves
        /// that single call only.
        /// </summary>
        private IMapeadorAtributo GetMapeadorAtributo()
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorAtributo();
        }
    }
}
