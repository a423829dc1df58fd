/*
 * Mutable holder wrapping any object as the IValor that UtilitarioColecao stores.
 */
using JalteTia.Utilitarios.UtilitarioColecoes.Interfaces;

namespace JalteTia.Utilitarios.UtilitarioColecoes
{
    public class Valor : IValor
   {
        private object _objeto;

        public object Objeto
        {
            get { return _objeto; }
            set { _objeto = value; }
        }
    } 
  

}
