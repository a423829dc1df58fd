/*
 * Enumerates data formats with ids 1 to 8, from alphanumeric through document number. Every
 * property builds a new instance on each read, so two reads of the same property are distinct
 * objects.
 */
namespace JalteTia.Enumeradores.Apresentacao
{
    /// <summary>
    /// Descreve os possíveis formatos de um dado
    /// </summary>
    public class EnumeradorFormato : EnumeradorAbstrato<EnumeradorFormato>
    {
        /// <summary>
        /// The constructors are public, so instances with ids or descriptions beyond the eight
        /// listed can also be created.
        /// </summary>
        public EnumeradorFormato(object id, string descricao)
            : base(id, descricao)
        {
        }


        public EnumeradorFormato(object id)
            : base(id)
        {
        }

        public static EnumeradorFormato AlfaNumerico
        {
            get { return new EnumeradorFormato(1, "Alfa Numérico"); }
        }

        public static EnumeradorFormato Numerico
        {
            get { return new EnumeradorFormato(2, "Numérico"); }
        }
        
        public static EnumeradorFormato TextoFormatado
        {
            get { return new EnumeradorFormato(3, "Texto Formatado"); }
        }
        
        public static EnumeradorFormato PontoFlutuante
        {
            get { return new EnumeradorFormato(4, "Ponto Flutuante"); }
        }
        
        public static EnumeradorFormato Data
        {
            get { return new EnumeradorFormato(5, "Data"); }
        }
        
        public static EnumeradorFormato Hora
        {
            get { return new EnumeradorFormato(6, "Hora"); }
        }
        
        public static EnumeradorFormato Periodo
        {
            get { return new EnumeradorFormato(7, "Período"); }
        }
        
        public static EnumeradorFormato NumeroDocumento
        {
            get { return new EnumeradorFormato(8, "Numero Documento"); }
        }
    }
}
