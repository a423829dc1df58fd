/*
 * Enumerates integration states by short identifier. 1 means imported from the ERP into the
 * middleware, 2 means imported from the mobile device into the middleware, and 3 means
 * synchronized between ERP and mobile. Each property builds a new instance per read, and the
 * constructors are public.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ESituacaoIntegracao : EnumeradorAbstrato<ESituacaoIntegracao>
    {
        public ESituacaoIntegracao(Object id, string descricao) : base(id, descricao) { }
        public ESituacaoIntegracao(Object id) : base(id) { }

        public static ESituacaoIntegracao ImportadoERPMDW { get { return new ESituacaoIntegracao((short)1, "Importado do ERP para Middleware"); } }
        public static ESituacaoIntegracao ImportadoMBLMDW { get { return new ESituacaoIntegracao((short)2, "Importado do Movel para Middleware"); } }
        public static ESituacaoIntegracao Sincronizado { get { return new ESituacaoIntegracao((short)3, "Sincronizado entre ERP e Movel"); } }
    }
}
