/*
 * Converts a stored value into an item of a type given at construction, by calling that type's
 * public static ObtenhaItem method through reflection.
 */
using System;
using JalteTia.Utilitarios;
using System.Reflection;
namespace JalteTia.Persistencia.Mapeamento.EstrategiasObtencaoValor
{
     [Serializable()]
    public class EstrategiaObtencaoValorEnumSeguro:EstrategiaObtencaoValorAbstrata
    {
        public EstrategiaObtencaoValorEnumSeguro(Type TipoAuxiliar):base(TipoAuxiliar){}

        /// <summary>
        /// Turns a numeric string into an int, e.g. "3" becomes 3. A non-numeric string, or a value
        /// that is not a string at all (the cast throws), comes back unchanged.
        /// </summary>
        private object ObtenhaValorCorreto(object valor)
        {
            try
            {
                return int.Parse((string)valor);
            }
            catch(Exception)
            {
                return valor;
            }
        }

        public override object  ObtenhaValor(object valor)
        {
            try
            {
                valor = ObtenhaValorCorreto(valor);
                // The method is looked up on every call and invoked with one argument. Any
                // exception on the way is rethrown as ApplicationException, carrying either the
                // type name or the original message.
                System.Reflection.MethodInfo metodoDeProcura = TipoAuxliar.GetMethod("ObtenhaItem", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod);
                return metodoDeProcura.Invoke(null, new object[] { valor });
            }
            catch (MissingMethodException)
            {
                throw new ApplicationException("Verifique se o método ObtenhaItem existe no enumerador seguro " + this.TipoAuxliar.FullName );
            }
            catch (Exception e)
            {
                throw new ApplicationException("Ocorreu um erro na obtenção do valor na estratégia de enumerador seguro: " + e.Message);
            }

          
        }

        public override object ObtenhaValor(JalteTia.Persistencia.Interfaces.ICursor cusor, MetadadoAbstrato metadado, Enumeradores.IDefinidorPropriedade propriedade)
        {
            return null;
        }
    }
}
