/*
 * Defines the four export entity identifiers as typed values with fixed Int16 ids and table-name
 * descriptions. The ID_ constants allow the same ids in switch cases and attribute arguments. Each
 * static property builds a new instance on every read, so two reads never return the same
 * reference.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class EIdentificadorEntidadeExportacao : EnumeradorAbstrato<EIdentificadorEntidadeExportacao>
    {
        public const Int16 ID_TB_CLIENTE_MBL = 1;
        public const Int16 ID_TB_MOTIVO_NAO_VENDA_CLIENTE_MBL = 2;
        public const Int16 ID_TB_MOVIMENTACAO_MBL = 3;
        public const Int16 ID_TB_AGENDA_MBL = 4;

        /// <summary>
        /// Id 1 is paired with "tb_cliente_mbl"; the other three properties follow the same pattern
        /// with ids 2 to 4.
        /// </summary>
        public static EIdentificadorEntidadeExportacao TB_CLIENTE_MBL { get { return new EIdentificadorEntidadeExportacao(ID_TB_CLIENTE_MBL, "tb_cliente_mbl"); } }
        public static EIdentificadorEntidadeExportacao TB_MOTIVO_NAOVENDA_CLIENTE_MBL { get { return new EIdentificadorEntidadeExportacao(ID_TB_MOTIVO_NAO_VENDA_CLIENTE_MBL, "tb_motivo_naovenda_cliente_mbl"); } }
        public static EIdentificadorEntidadeExportacao TB_MOVIMENTACAO_MBL { get { return new EIdentificadorEntidadeExportacao(ID_TB_MOVIMENTACAO_MBL, "tb_movimentacao_mbl"); } }
        public static EIdentificadorEntidadeExportacao TB_AGENDA_MBL { get { return new EIdentificadorEntidadeExportacao(ID_TB_AGENDA_MBL, "tb_agenda_mbl"); } }

        /// <summary>
        /// The constructors are protected, so the four properties and any derived types are the
        /// only ways to create values here.
        /// </summary>
        protected EIdentificadorEntidadeExportacao(object id, string descricao) : base(id, descricao) {}
        protected EIdentificadorEntidadeExportacao(object id) : base(id) { }
    }
}
