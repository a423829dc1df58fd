using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System.Linq.Expressions;
using JalteTia.Enumeradores;
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Closed set of search filters. Each value pairs a long code with a display name, and
    /// instances exist only through the static properties because the constructors are protected.
    /// </summary>
    [Serializable]
    public class ETipoFiltro : JalteTia.Enumeradores.EnumeradorAbstrato<ETipoFiltro>, IComparable
    {
        protected ETipoFiltro(object codigo, string nome)
            : base(codigo, nome)
        {
        }

        protected ETipoFiltro(object codigo)
            : base(codigo)
        {
        }

        /// <summary>
        /// Filtro para que seja feita a pesquisa baseada no número do documento
        /// </summary>
        public static ETipoFiltro NumeroDocumento
        {
            // Every read builds a new instance, so two reads of the same filter are never the same
            // reference.
            get
            {
                return new ETipoFiltro(1L, "NUMERO DOCUMENTO");
            }
        }

        /// <summary>
        /// Filtro para que seja feita a pesquisa baseada no tipo do pedido
        /// </summary>
        public static ETipoFiltro TipoDocumento
        {
            get
            {
                return new ETipoFiltro(2L, "TIPO DO DOCUMENTO");
            }
        }

        /// <summary>
        /// Filtro para que seja feita a pesquisa baseada no código do fornecedor
        /// </summary>
        public static ETipoFiltro Fornecedor
        {
            get
            {
                return new ETipoFiltro(3L, "FORNECEDOR");
            }
        }

        /// <summary>
        /// Filtro para que seja feita a pesquisa baseada no data de emissao
        /// </summary>
        public static ETipoFiltro DataEmissao
        {
            get
            {
                return new ETipoFiltro(4L, "DATA DE EMISSAO");
            }
        }

        /// <summary>
        /// Filtro para que seja feita a pesquisa baseada no data de vencimento em contas a pagar/receber
        /// </summary>
        public static ETipoFiltro DataVencimento
        {
            get
            {
                return new ETipoFiltro(5L, "DATA DO VENCIMENTO");
            }
        }

        #region IComparable Members

        /// <summary>
        /// Orders filters by their description text, not by code. For example, "DATA DE EMISSAO"
        /// sorts before "FORNECEDOR" even though its code is 4 and the other's is 3.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument sorts before any filter, as the IComparable contract expects.
            if (obj == null)
            {
                return 1;
            }

            ETipoFiltro enumerador = obj as ETipoFiltro;

            // Comparing against any other type throws instead of returning an order.
            if (enumerador == null)
            {
                throw new ArgumentException("Comparação inválida de um objeto com uma situação de pedido.");
            }

            return base.Descricao.CompareTo(enumerador.Descricao);

        }
        #endregion IComparable Members
    }
}
