/*
 * Class-based enumerator of email purposes on EnumeradorAbstrato with short ids 1 to 7. The
 * protected constructors leave the static properties as the only source of members, and each read
 * returns a new instance carrying its id and display text.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Enumerador para o tipo de email
    /// </summary>
    public class ETipoEmail : EnumeradorAbstrato<ETipoEmail>
    {
        /// <summary>
        /// Being protected, this constructor can be called by subclasses, but not by other code
        /// through new.
        /// </summary>
        protected ETipoEmail(object id, string descricao)
            : base(id, descricao)
        {
        }

        protected ETipoEmail(object id)
            : base(id)
        {
        }

        /// <summary>
        /// Pessoal
        /// </summary>
        public static ETipoEmail Pessoal
        {
            get { return new ETipoEmail((short)1, "Pessoal"); }
        }

        /// <summary>
        /// Comercial
        /// </summary>
        public static ETipoEmail Comercial
        {
            get { return new ETipoEmail((short)2, "Comercial"); }
        }

        /// <summary>
        /// Financeiro
        /// </summary>
        public static ETipoEmail Financeiro
        {
            get { return new ETipoEmail((short)3, "Financeiro"); }
        }

        /// <summary>
        /// Outro
        /// </summary>
        public static ETipoEmail Outro
        {
            get { return new ETipoEmail((short)4, "Outro"); }
        }

        /// <summary>
        /// Nota Fiscal Eletrônica
        /// </summary>
        public static ETipoEmail NotasFiscaisEletronicas
        {
            // The description is the abbreviation NFE, while the property name spells out
            // electronic invoices.
            get { return new ETipoEmail((short)5, "NFE"); }
        }

        /// <summary>
        /// Cobrança
        /// </summary>
        public static ETipoEmail Cobranca
        {
            get { return new ETipoEmail((short)6, "Cobrança"); }
        }

        /// <summary>
        /// Boletos
        /// </summary>
        public static ETipoEmail Boletos
        {
            get { return new ETipoEmail((short)7, "Boletos"); }
        }
    }
}
