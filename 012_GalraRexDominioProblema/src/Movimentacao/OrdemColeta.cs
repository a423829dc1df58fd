using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.DominioProblema.Movimentacao
{
    /// <summary>
    /// Classe referente a Ordem de coleta de um estabelecimento
    /// </summary>
    [Serializable]
    public class OrdemColeta : IOrdemColeta
    {
        /// <summary>
        /// Construtor da classe OrdemColeta
        /// </summary>
        public OrdemColeta()
        {
            // The item list starts empty so callers can add items without a null check; a setter
            // can still replace it with null.
            Itens = new List<IItemOrdemColeta>();
        }

        #region IOrdemColeta Members

        /// <summary>
        /// Código que identifica o Vendedor Responsável pela ordem de coleta
        /// </summary>
        public long CodigoVendedor
        {
            get;
            set;
        }

        /// <summary>
        /// Número da coleta
        /// </summary>
        public long NumeroColeta
        {
            get;
            set;
        }

        /// <summary>
        /// Código da marca que está na ordem de coleta
        /// </summary>
        public long CodigoMarca
        {
            get;
            set;
        }

        /// <summary>
        /// Nome da marca que está na ordem de coleta
        /// </summary>
        public string NomeMarca
        {
            get;
            set;
        }

        /// <summary>
        /// Código do fornecedor que está na ordem de coleta
        /// </summary>
        public long CodigoFornecedor
        {
            get;
            set;
        }

        /// <summary>
        /// Nome do fornecedor que está na Ordem de Coleta
        /// </summary>
        public string RazaoSocialFornecedor
        {
            get;
            set;
        }

        /// <summary>
        /// E-mail do fornecedor que está na ordem de coleta
        /// </summary>
        public string EmailFornecedor
        {
            get;
            set;
        }


        /// <summary>
        /// Itens da ordem de coleta
        /// </summary>
        public List<IItemOrdemColeta> Itens
        {
            get;
            set;
        }

        #endregion
    }
}
