/*
 * Groups a manifest's road transport data: one vehicle, a driver list and a CIOT list.
 */
using GalraRex.DominioProblema.Cadastros;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class ModalRodoviarioMDFe
    {
        public long Codigo { get; set; }
        public Veiculo Veiculo { get; set; }
        public List<Motorista> Motorista { get; set; }
        public List<CIOTMDFe> CIOT { get; set; }

        /// <summary>
        /// All three are created here, so they start non-null and the lists start empty.
        /// </summary>
        public ModalRodoviarioMDFe()
        {
            Veiculo = new Veiculo();
            Motorista = new List<Motorista>();
            CIOT = new List<CIOTMDFe>();
        }
    }
}
