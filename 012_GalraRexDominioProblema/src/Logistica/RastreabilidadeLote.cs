/*
 * Lot details of a traceability record: number, net and gross weight, and codes linking it.
 */
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Logistica
{
    public class RastreabilidadeLote : IRastreabilidadeLote
    {
        public long Codigo { get; set; }

        /// <summary>
        /// Holds a code as long; nothing here ties it to Rastreabilidade.Codigo.
        /// </summary>
        public long CodigoVinculoRast { get; set; }

        public string NumeroLote { get; set; }

        public decimal PesoLiquido { get; set; }

        public decimal PesoBruto { get; set; }
    }
}
