/*
 * Enumerates middleware entities by identifier 1 to 5, each with a description naming a table.
 * Each static property builds a new instance on every read. The identifiers are passed as int
 * literals, so the boxed identifier is an int, while the other enumerators here cast theirs to
 * short. Both constructors are protected, so only this class or a subclass can create items.
 */
using JalteTia.Enumeradores;
using System;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class EIdentificadorEntidadeMiddleware : EnumeradorAbstrato<EIdentificadorEntidadeMiddleware>
    {
        protected EIdentificadorEntidadeMiddleware(object id) : base(id) { }
        protected EIdentificadorEntidadeMiddleware(Object id, string descricao) : base(id, descricao) { }
        
        /// <summary>
        /// Identifiers are fixed literals rather than named constants, so renumbering means editing
        /// these lines directly.
        /// </summary>
        public static EIdentificadorEntidadeMiddleware TB_AGENDA_MBL { get { return new EIdentificadorEntidadeMiddleware(1, "tb_agenda_visita_mbl"); } }
        public static EIdentificadorEntidadeMiddleware TB_LISTA_PRECO_VENDEDOR { get { return new EIdentificadorEntidadeMiddleware(2, "tb_lista_preco_vendedor_mbl"); } }
        public static EIdentificadorEntidadeMiddleware TB_MOTIVO_NAOVENDA_CLIENTE { get { return new EIdentificadorEntidadeMiddleware(3, "tb_motivo_naovenda_cliente_mbl"); } }
        public static EIdentificadorEntidadeMiddleware TB_VENDEDOR_PRODUTO_MBL { get { return new EIdentificadorEntidadeMiddleware(4, "tb_produto_vendedor_mbl"); } }
        public static EIdentificadorEntidadeMiddleware TB_CONDICAO_PAGAMENTO_VENDEDOR_MBL { get { return new EIdentificadorEntidadeMiddleware(5, "tb_condicao_pagamento_vendedor_mbl"); } }
    }
}
