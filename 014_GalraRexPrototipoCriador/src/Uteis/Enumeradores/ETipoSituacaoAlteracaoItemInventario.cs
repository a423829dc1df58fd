/*
 * Defines the two states of an inventory item change, Pendente and Processado, on the shared
 * enumerator base. The codes are plain int values, not long values as in ETipoPedido. Each
 * property read returns a new instance. The constructors are protected, so values come only from
 * these properties or from subclasses.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System.Linq.Expressions;
using JalteTia.Enumeradores;
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class ETipoSituacaoAlteracaoItemInventario : JalteTia.Enumeradores.EnumeradorAbstrato<ETipoSituacaoAlteracaoItemInventario>
    {
        protected ETipoSituacaoAlteracaoItemInventario(object codigo, string nome)
            : base(codigo, nome)
        {
        }

        protected ETipoSituacaoAlteracaoItemInventario(object codigo)
            : base(codigo)
        {
        }

        public static ETipoSituacaoAlteracaoItemInventario Pendente
        {
            get
            {
                return new ETipoSituacaoAlteracaoItemInventario(1,"Pendente");
            }
        }

        public static ETipoSituacaoAlteracaoItemInventario Processado
        {
            get
            {
                return new ETipoSituacaoAlteracaoItemInventario(2, "Processado");
            }
        }
    }
}
