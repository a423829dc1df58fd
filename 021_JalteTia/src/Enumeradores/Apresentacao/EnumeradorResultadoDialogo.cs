/*
 * Lists the dialog outcomes Ok, Sim, Não and Cancelado with ids 1 to 4. Unlike the property-based
 * enumerations, these are public static fields created once when the type initializes. Every read
 * returns the same object, and the fields can be reassigned because they are not readonly.
 */
namespace JalteTia.Enumeradores.Apresentacao
{
    /// <summary>
    /// Descreve os possíveis retornos ao interagir com um Diálogo
    /// </summary>
    public class EnumeradorResultadoDialogo : EnumeradorAbstrato<EnumeradorFormato>
    {
        public EnumeradorResultadoDialogo(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EnumeradorResultadoDialogo(object id)
            : base(id)
        {
        }

        public static EnumeradorResultadoDialogo RESULTADO_OK = new EnumeradorResultadoDialogo(1,"Ok");

        public static EnumeradorResultadoDialogo RESULTADO_SIM = new EnumeradorResultadoDialogo(2, "Sim");

        public static EnumeradorResultadoDialogo RESULTADO_NAO = new EnumeradorResultadoDialogo(3, "Não");

        public static EnumeradorResultadoDialogo RESULTADO_CANCELADO = new EnumeradorResultadoDialogo(4, "Cancelado");
    }
}
