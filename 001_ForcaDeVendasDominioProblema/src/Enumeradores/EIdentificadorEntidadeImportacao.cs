/*
 * Enumerates the entities taking part in an import. Each has a short identifier, a description
 * naming a table, and two flags, Manter and Obrigatorio. Each static property builds a new
 * instance on every read, using one of the ID_ constants as its identifier and passing the flags
 * in the order manter, obrigatorio. The flags are set only by the four-argument constructor, are
 * held in readonly fields and are exposed read-only. Since all constructors are protected, only
 * this class or a subclass can create items.
 */
using JalteTia.Enumeradores;
using System;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class EIdentificadorEntidadeImportacao : EnumeradorAbstrato<EIdentificadorEntidadeImportacao>
    {
        #region Constantes

        /// <summary>
        /// Identifiers run from 1 to 15 without gaps. Because they are const, they can serve as
        /// case labels and lookup keys. The properties below are not declared in identifier order,
        /// so the constant, not the position, ties each property to its number.
        /// </summary>
        public const short ID_TB_CIDADE_MBL = 1;
        public const short ID_TB_CONDICAO_PAGAMENTO_MBL = 2;
        public const short ID_TB_GRUPO_PRODUTO_MBL = 3;
        public const short ID_TB_UNIDADE_MBL = 4;
        public const short ID_TB_PRODUTO_MBL = 5;
        public const short ID_TB_LISTA_PRECO_MBL = 6;
        public const short ID_TB_MOTIVO_NAOVENDA_MBL = 7;
        public const short ID_TB_TRANSPORTADORA_MBL = 8;
        public const short ID_TB_GRUPO_CLIENTE_MBL = 9;
        public const short ID_TB_CLIENTE_MBL = 10;
        public const short ID_TB_PRECO_CLIENTE_MBL = 11;
        public const short ID_TB_LOTE_MBL = 12;
        public const short ID_TB_MOVIMENTACAO_MBL = 13;
        public const short ID_TB_TITULO_RECEBER_MBL = 14;
        public const short ID_TB_CONFIGURACAO_MBL = 15;

        #endregion

        #region Enumeradores

        /// <summary>
        /// This item is built with both flags true, like most entries here.
        /// </summary>
        public static EIdentificadorEntidadeImportacao TB_CIDADE_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_CIDADE_MBL, "cadastro_cidades", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_CONDICAO_PAGAMENTO_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_CONDICAO_PAGAMENTO_MBL, "condicao_pagamento", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_GRUPO_PRODUTO_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_GRUPO_PRODUTO_MBL, "grupo", true, true); } }
        /// <summary>
        /// Price lists and non-sale reasons (this line and the next) are the only entries with
        /// obrigatorio false. Their Manter still reads true.
        /// </summary>
        public static EIdentificadorEntidadeImportacao TB_LISTA_PRECO_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_LISTA_PRECO_MBL, "tb_lista_precos", true, false); } }
        public static EIdentificadorEntidadeImportacao TB_MOTIVO_NAOVENDA_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_MOTIVO_NAOVENDA_MBL, "tb_motivo_naovenda_mbl", true, false); } }
        public static EIdentificadorEntidadeImportacao TB_TRANSPORTADORA_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_TRANSPORTADORA_MBL, "transportadora", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_GRUPO_CLIENTE_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_GRUPO_CLIENTE_MBL, "grupo_clientes", true, true); } }
        /// <summary>
        /// TB_CIENTE_MBL carries identifier 10, ID_TB_CLIENTE_MBL.
        /// </summary>
        public static EIdentificadorEntidadeImportacao TB_CIENTE_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_CLIENTE_MBL, "tb_cliente_mbl", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_PRODUTO_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_PRODUTO_MBL, "produto", true, true); } }
        /// <summary>
        /// Movement is the only entry built with manter false. Its obrigatorio stays true.
        /// </summary>
        public static EIdentificadorEntidadeImportacao TB_MOVIMENTACAO_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_MOVIMENTACAO_MBL, "tb_movimentacao_mbl", false, true); } }
        public static EIdentificadorEntidadeImportacao TB_UNIDADE_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_UNIDADE_MBL, "cadastro_unidades", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_TITULO_RECEBER_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_TITULO_RECEBER_MBL, "duplicata_receber", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_CONFIGURACAO_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_CONFIGURACAO_MBL, "tb_configuracao_mbl", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_PRECO_CLIENTE_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_PRECO_CLIENTE_MBL, "preco_cliente", true, true); } }
        public static EIdentificadorEntidadeImportacao TB_LOTE_MBL { get { return new EIdentificadorEntidadeImportacao(ID_TB_LOTE_MBL, "tb_lote_mbl", true, true); } }

        #endregion

        #region Construtores

        /// <summary>
        /// The one- and two-argument constructors leave both flags at the bool default, false.
        /// </summary>
        protected EIdentificadorEntidadeImportacao(Object id, string descricao) : base(id, descricao) { }
        protected EIdentificadorEntidadeImportacao(Object id) : base(id) { }

        private readonly bool _manter;
        private readonly bool _obrigatorio;
        /// <summary>
        /// This is the only constructor that assigns the flags. The fields are readonly, so the
        /// values cannot change after construction.
        /// </summary>
        protected EIdentificadorEntidadeImportacao(Object id, string descricao, bool manter, bool obrigatorio) : base(id, descricao)
        {
            _manter = manter;
            _obrigatorio = obrigatorio;
        }

        #endregion

        #region Propriedades

        public bool Manter
        {
            get { return _manter; }
        }

        public bool Obrigatorio
        {
            get { return _obrigatorio; }
        }

        #endregion
    }
}
