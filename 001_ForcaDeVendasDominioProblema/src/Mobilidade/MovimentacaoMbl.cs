/*
 * Represents a sales movement with customer, company, seller, payment condition, carrier, items
 * and totals. Freight type is kept as ETipoFrete and shown to JSON as an Int16. The creation date
 * is kept as a DateTime and shown as a string. No constructor runs, so Itens, the references and
 * _tipoFrete all start null and must be assigned before they are used.
 */
using System;
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Apresentacao;
using ForcaDeVendas.DominioProblema.Enumeradores;
using Newtonsoft.Json;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class MovimentacaoMbl : ObjetoPersistente
    {
        public Int64 IdRetaguarda { get; set; }
        public Int64 IdMobilidade { get; set; }
        public ClienteMbl Cliente { get; set; }
        public Empresa Empresa { get; set; }
        public Vendedor Vendedor { get; set; }
        public CondicaoPagamento CondicaoPagamento { get; set; }
        private ETipoFrete _tipoFrete;
        /// <summary>
        /// Reading throws if no freight type was set, since Identificador is read without a null
        /// check. Writing 2 looks up id 2, which ETipoFrete gives to FOB.
        /// </summary>
        public Int16 TipoFrete { get { return (Int16)_tipoFrete.Identificador; } set { _tipoFrete = EnumeradorAbstrato<ETipoFrete>.ObtenhaItem(value); } }
        /// <summary>
        /// JSON skips the typed form and uses only the Int16 TipoFrete.
        /// </summary>
        [JsonIgnore]
        public ETipoFrete TipoFreteEnum { get { return _tipoFrete; } set { _tipoFrete = value; } }
        public IList<ItemMovimentacaoMbl> Itens { get; set; }
        public Transportadora Transportadora { get; set; }
        [JsonIgnore]
        public ESituacaoIntegracao SituacaoIntegracao { get; set; }
        public Int64 NumeroPedido { get; set; }

        [JsonConverter(typeof(FormatoDataHoraMinutoSegundoConverter))]
        public String DataCriacao { get { return this._DataCriacao.ToString(); } set { this._DataCriacao = (String.IsNullOrEmpty(value) ? new DateTime() : DateTime.Parse(value)); } }

        /// <summary>
        /// Public storage behind DataCriacao; JSON serializes it as well, because it has no
        /// JsonIgnore.
        /// </summary>
        public DateTime _DataCriacao { get; set; }

        public Decimal ValorTotal { get; set; }
        public Decimal ValorDesconto { get; set; }
        public Decimal PercentualDesconto { get; set; }
        public Decimal ValorFrete { get; set; }
        public String NotaFiscal { get; set; }
        public Int32 NumeroNotaFiscal { get; set; }
        public String SerieNotaFiscal { get; set; }
        public String Observacoes { get; set; }
        public String NomeCliente { get; set; }
        public Boolean Entrega { get; set; }
    }
}
