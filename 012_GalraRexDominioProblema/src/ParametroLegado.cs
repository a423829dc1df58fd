/*
 * Holds stock, cost and sale decimal places, product code options and stock flags. Stock decimal
 * places are reachable under two property names that share one value.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema
{
    [Serializable]
    public class ParametroLegado:IParametroLegado
    {
        public int CasasDecimaisEstoque { get; set; }

        /// <summary>
        /// The stock decimal places under the name UtilitarioInterno reads.
        /// </summary>
        public int casasdecimais
        {
            // Reads and writes go to CasasDecimaisEstoque, so setting either name changes both.
            get { return CasasDecimaisEstoque; }
            set { CasasDecimaisEstoque = value; }
        }

        public int CasasDecimaisCusto { get; set; }

        public int CasasDecimaisVenda { get; set; }

        public byte TrabalhacomSubCodigo { get; set; }

        public byte SeparadorCodigoProduto { get; set; }

        public bool UtilizaReplicacaoCadastros { get; set; }

        public bool BaixaEstoqueNegativo { get; set; }

        public bool UtilizaEnderecoEstoque { get; set; }
    }
}
