/*
 * Offers create, read, update, delete and listing of attribute categories by passing each call to
 * a category mapper. The mapper comes from the optical-prescription creator when the call is made,
 * and no state is kept between calls.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaCategoriaAtributos : ObjetoRemotoAbstrato, IFachadaCategoriaAtributos
    {
        #region IFachadaCategoriaAtributos Members

        public ICategoriaAtributos ObtenhaCategoriaAtributos(long intCod)
        {
            return ObtenhaMapeador().ConsultaCategoria(intCod);
        }

        public ICategoriaAtributos SalvarCategoriaAtributos(ICategoriaAtributos categoria)
        {
            return ObtenhaMapeador().SalvarCategoria(categoria);
        }

        public ICategoriaAtributos AtualizarCategoriaAtributo(ICategoriaAtributos categoria)
        {
            return ObtenhaMapeador().AlterarCategoria(categoria);
            
        }

        public bool ExcluirCategoriaAtributos(ICategoriaAtributos categoria)
        {
            return ObtenhaMapeador().ExcluirCategoria(categoria);
        }

        /// <summary>
        /// This is implemented explicitly, so the listing can be reached only through an
        /// IFachadaCategoriaAtributos reference, not through a FachadaCategoriaAtributos variable.
        /// It returns the mapper's List as received.
        /// </summary>
        List<ICategoriaAtributos> IFachadaCategoriaAtributos.ObtemListaCategoriaAtributos()
        {
            return ObtenhaMapeador().ObtemListaCategoriaAtributos();
        }

        #endregion

        /// <summary>
        /// Every member above calls this for a mapper when it runs instead of keeping one.
        /// </summary>
        private IMapeadorCategoriaAtributos ObtenhaMapeador()
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorCategoriaAtributo();
        }
    }
}
