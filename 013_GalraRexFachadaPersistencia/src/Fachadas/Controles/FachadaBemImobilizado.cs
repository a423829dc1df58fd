/*
 * Forwards insert, modify, delete and listing operations for IBemImobilizado to an
 * IMapeadorBemImobilizado resolved by interface type through CriadorGenerico. The facade holds no
 * fields; every call resolves the mapper again through Instancia and passes its arguments and
 * results through unchanged.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Controles;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using JalteTia.Distribuicao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Fachadas.Controles
{
    /// <summary>
    /// Carries the Singleton annotation; the class has no fields, so all per-call work lives in the
    /// resolved mapper.
    /// </summary>
    [Singleton()]
    public class FachadaBemImobilizado : ObjetoRemotoAbstrato, IFachadaBemImobilizado
    {
        public void Insira(IBemImobilizado IBemImobilizado)
        {
            Instancia().Insira(IBemImobilizado);
        }

        public void Modifique(IBemImobilizado IBemImobilizado)
        {
            Instancia().Modifique(IBemImobilizado);
        }

        public IList<IBemImobilizado> ObtenhaTodos(EFitroPesquisaProduto EFitroPesquisaProduto, string Texto)
        {
            return Instancia().ObtenhaTodos(EFitroPesquisaProduto, Texto);
        }

        public void Exclua(IBemImobilizado IBemImobilizado)
        {
            Instancia().Exclua(IBemImobilizado);
        }

        public IList<IBemImobilizado> ObtenhaBemImobilizados(ETipoMercadoria ETipoMercadoria)
        {
            return Instancia().ObtenhaBemImobilizados(ETipoMercadoria);
        }

        /// <summary>
        /// Every operation above uses this public resolver, so any change to how the mapper is
        /// obtained applies to all of them.
        /// </summary>
        public IMapeadorBemImobilizado Instancia()
        {
            return CriadorGenerico.ObtenhaInstancia<IMapeadorBemImobilizado>();
        }
    }
}
