/*
 * Records a decimal quantity moved for one product characteristic in a company, with its status
 * and the code of the linked movement.
 */
using GalraRex.DominioProblema.Enumeradores;

namespace GalraRex.DominioProblema.Movimentacao {
    public class MovimentoCaracteristicaProduto {
        public long Codigo { get; set; }
        public long CodigoCaracteristica { get; set; }
        public long CodigoEmpresa { get; set; }
        /// <summary>
        /// Uses EStatusMovimentoCaracteristica rather than a raw integer code.
        /// </summary>
        public EStatusMovimentoCaracteristica Status { get; set; }
        public long CodigoVinculoMovimento { get; set; }
        public decimal Quantidade { get; set; }
    }
}
