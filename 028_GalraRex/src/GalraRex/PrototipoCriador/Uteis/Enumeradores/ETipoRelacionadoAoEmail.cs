/*
 * Enumeration class over EnumeradorAbstrato for the party an email relates to. Cliente and
 * Fornecedor each build a new instance per read, with short codes 1 and 2. Under Equals, a boxed
 * short does not match a boxed int of the same value.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class ETipoRelacionadoAoEmail:EnumeradorAbstrato<ETipoRelacionadoAoEmail>
    {
        protected ETipoRelacionadoAoEmail(object id, string descricao): base(id, descricao)
        {
        }
        protected ETipoRelacionadoAoEmail(object id) : base(id)
        {
        }

        public static ETipoRelacionadoAoEmail Cliente
        {
            get { return new ETipoRelacionadoAoEmail((short)1, "Cliente"); }
        }

        public static ETipoRelacionadoAoEmail Fornecedor
        {
            get { return new ETipoRelacionadoAoEmail((short)2, "Fornecedor"); }
        }
    }
}
