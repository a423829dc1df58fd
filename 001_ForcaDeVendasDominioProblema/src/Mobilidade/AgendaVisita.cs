/*
 * Holds a scheduled visit for a seller, company and customer, exposing its two timestamps as
 * strings for JSON. Each string property parses into a public DateTime field when set and formats
 * that field with ToString when read. The constructor fills the nested references so that a newly
 * created agenda can be walked without null checks.
 */
using System;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Apresentacao;
using ForcaDeVendas.DominioProblema.Enumeradores;
using Newtonsoft.Json;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class AgendaVisita : ObjetoPersistente
    {
        public long IdMobilidade { get; set; }
        public Vendedor Vendedor { get; set; }
        public Empresa Empresa { get; set; }
        public ClienteMbl Cliente { get; set;}
        public String Descricao { get; set; }

        /// <summary>
        /// This public field is the storage behind DataHoraAgendada; it can be assigned directly,
        /// skipping parsing.
        /// </summary>
        public DateTime _dataHoraAgendada;

        [JsonConverter(typeof(FormatoDataHoraMinutoConverter))]
        public String DataHoraAgendada { get { return _dataHoraAgendada.ToString(); } set { _dataHoraAgendada = (String.IsNullOrEmpty(value) ? new DateTime() : DateTime.Parse(value)); } }


        public DateTime _dataHoraVisita;    

        [JsonConverter(typeof(FormatoDataHoraMinutoConverter))]
        public String DataHoraVisita { get { return _dataHoraVisita.ToString(); } set { _dataHoraVisita = (String.IsNullOrEmpty(value) ? new DateTime() : DateTime.Parse(value)); } }
        public String Observacoes { get; set; }
        /// <summary>
        /// JsonIgnore keeps the integration status out of the JSON payload.
        /// </summary>
        [JsonIgnore]
        public ESituacaoIntegracao SituacaoIntegracao { get; set; }

        public AgendaVisita()
        {
            this.Empresa = new Empresa();
            this.Vendedor = new Vendedor();

            this.Cliente = new ClienteMbl();
        }
    }
}
