/*
 * Records a no-sale reason for one customer, seller and company, with occurrence and processing
 * dates kept as plain DateTime values. No constructor runs, so all references start null.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using Newtonsoft.Json;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores;
using System;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable()]
    public class MotivoNaoVendaCliente : ObjetoPersistente
    {
        public MotivoNaoVenda MotivoNaoVenda { get; set; }
        public ClienteMbl Cliente { get; set; }
        public Vendedor Vendedor { get; set; }
        public Empresa Empresa { get; set; }
        public DateTime DataOcorrencia { get; set; }
        public DateTime DataProcessamento { get; set; }
        /// <summary>
        /// Integration status is left out of JSON.
        /// </summary>
        [JsonIgnore]
        public ESituacaoIntegracao SituacaoIntegracao { get; set; }
    }
}
