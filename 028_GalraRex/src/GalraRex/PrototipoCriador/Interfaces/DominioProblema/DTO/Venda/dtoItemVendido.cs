/*
 * Sold-item row whose sort order follows a column chosen process-wide: CompareTo reads the static
 * Coluna on every call, so one assignment changes the order of every later sort. Equality and the
 * hash code both depend only on CodigoProduto, so hash-based collections treat items with the same
 * code as one key.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda
{
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;

    [Serializable]
    public class dtoItemVendido : IComparable
    {
        /*Dados da venda*/
        public string CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public DateTime DataCompra { get; set; }
        public double Quantidade { get; set; }

        /// <summary>
        /// Defaults to CODIGO. It is shared by all instances and is not part of a serialized item.
        /// </summary>
        public static EOrdemColunaItemVenda Coluna = EOrdemColunaItemVenda.CODIGO;

        public DateTime DataUltimaCompra { get; set; }

        public double QuantidadeUltimaCompra { get; set; }

        public int QuantidadeCompras { get; set; }

        public double ValorUltimaCompra { get; set; }

        /// <summary>
        /// Returns zero for a null code, so every item without a code lands in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return CodigoProduto != null ? CodigoProduto.GetHashCode() : 0;
        }


        public int Compare(dtoItemVendido x, dtoItemVendido y)
        {
            return x.CompareTo(y);
        }

        /// <summary>
        /// Returns 0 for null or any non-dtoItemVendido argument. The default branch covers CODIGO
        /// and any other value. Ordinal string comparison puts null before any text.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is dtoItemVendido))
                return 0;

            var tmp = obj as dtoItemVendido;

            switch (Coluna)
            {
                case EOrdemColunaItemVenda.DATA_ULTIMA_COMPRA:
                    return DateTime.Compare(DataUltimaCompra, tmp.DataUltimaCompra);

                case EOrdemColunaItemVenda.NOME:
                    return string.CompareOrdinal(NomeProduto, tmp.NomeProduto);

                case EOrdemColunaItemVenda.QUANTIDADE_COMPRAS:
                    return QuantidadeCompras.CompareTo(tmp.QuantidadeCompras);

                case EOrdemColunaItemVenda.QUANTIDADE_ULTIMA_COMPRA:
                    return QuantidadeUltimaCompra.CompareTo(tmp.QuantidadeUltimaCompra);

                case EOrdemColunaItemVenda.VALOR_ULTIMA_COMPRA:
                    return ValorUltimaCompra.CompareTo(tmp.ValorUltimaCompra);

                default:
                    return string.Compare(CodigoProduto, tmp.CodigoProduto, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// True only when obj is a dtoItemVendido whose CodigoProduto is non-null and equal by
        /// ordinal comparison; two items that both lack a code are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as dtoItemVendido;
            return item != null && item.CodigoProduto != null && (item != null && item.CodigoProduto.Equals(CodigoProduto));
        }
    }
}
