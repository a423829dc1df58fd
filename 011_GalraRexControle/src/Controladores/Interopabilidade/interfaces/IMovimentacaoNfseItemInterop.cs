/*
 * Describes one line of an NFS-e movement: service code and text, unit and quantity, unit value,
 * discount, totals, and a value and a rate for each tax, all as strings.
 */
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface IMovimentacaoNfseItemInterop
    {
        #region PROPRIEDADES

        /// <summary>
        /// Repeats the parent movement's CodigoMovimentacao so a line can be matched to its
        /// IMovimentacaoNfseInterop, but nothing here checks that the two agree.
        /// </summary>
        string CodigoMovimentacao { get; set; }

        string CodigoServico { get; set; }

        string DescricaoServico { get; set; }

        #region quantidade

        string Unidade { get; set; }

        string Quantidade { get; set; }

        #endregion quantidade

        string ValorUnitario { get; set; }

        string Desconto { get; set; }

        string ValorTotal { get; set; }

        string ValorPis { get; set; }

        string ValorCofins { get; set; }

        string ValorInss { get; set; }

        string ValorIr { get; set; }

        string ValorCsll { get; set; }

        string ValorIss { get; set; }

        string ValorRetencoesFederais { get; set; }

        string ValorLiquido { get; set; }

        /// <summary>
        /// Each tax has a value property above and a rate property here; because both are strings,
        /// the implementer sets their decimal format.
        /// </summary>
        string AliquotaPis { get; set; }

        string AliquotaCofins { get; set; }

        string AliquotaInss { get; set; }

        string AliquotaIr { get; set; }

        string AliquotaCsll { get; set; }

        string AliquotaIss { get; set; }

        #endregion PROPRIEDADES
    }
}
