/*
 * Persistent product batch with a number, a quantity, and issue and due dates.
 */
using Newtonsoft.Json;
using ForcaDeVendas.DominioProblema.Apresentacao;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class Lote : ObjetoPersistente
    {
        public string NumeroLote { get; set; }
        [JsonConverter(typeof(FormatoDataConverter))]
        public string DataEmissao { get { return _dataEmissao.ToString(); } set { _dataEmissao = (!string.IsNullOrEmpty(value)) ? DateTime.Parse(value) : new DateTime(); } }
        public DateTime _dataEmissao { get; set; }
        [JsonConverter(typeof(FormatoDataConverter))]
        public string DataVencimento { get { return _dataVencimento.ToString(); } set { _dataVencimento = (!string.IsNullOrEmpty(value)) ? DateTime.Parse(value) : new DateTime(); } }
        public DateTime _dataVencimento { get; set; }
        public decimal Quantidade { get; set; }
        public Produto Produto { get; set; }
    }
}
