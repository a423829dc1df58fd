using System;
using JalteTia.Enumeradores;

namespace SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes
{
    /// <summary>
    /// How the discount column is shown on the invoice document. The ids are boxed shorts from 0 to
    /// 2.
    /// </summary>
    [Serializable]
    public class ETipoDescricaoDescontoDanfe : EnumeradorAbstrato<ETipoDescricaoDescontoDanfe>
    {
        #region CONSTRUTORES

        /// <summary>
        /// Construtor que inicia o objeto definindo o id e a descrição
        /// </summary>
        /// <param name="id">id a descrição do desconto</param>
        /// <param name="descricao">descrição da descrição do desconto</param>
        protected ETipoDescricaoDescontoDanfe(object id, string descricao) : base(id, descricao) { }

        /// <summary>
        /// Builds a value from the id alone, without a description.
        /// </summary>
        protected ETipoDescricaoDescontoDanfe(object id) : base(id) { }

        #endregion

        #region ENUMERADORES

        /// <summary>
        /// Ocultar coluna
        /// </summary>
        public static ETipoDescricaoDescontoDanfe OcultarColunaDesconto
        {
            // The id 0 hides the column entirely. The other ids choose percentage or currency
            // display.
            get { return new ETipoDescricaoDescontoDanfe((short) 0, "Ocultar coluna desconto"); }
        }

        /// <summary>
        /// Desconto em porcentagem (%)
        /// </summary>
        public static ETipoDescricaoDescontoDanfe DescontoEmPorcentagem
        {
            get { return new ETipoDescricaoDescontoDanfe((short) 1, "Apresentar desconto em porcentagem (%)"); }
        }

        /// <summary>
        /// Desconto em preço
        /// </summary>
        public static ETipoDescricaoDescontoDanfe DescontoEmPreco
        {
            get { return new ETipoDescricaoDescontoDanfe((short) 2, "Apresentar desconto em real (R$)"); }
        }
        #endregion
    }
}
