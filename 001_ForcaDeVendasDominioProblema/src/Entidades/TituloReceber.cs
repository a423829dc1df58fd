/*
 * Persistent receivable for a client and a seller, with document number, amount, invoice number
 * and document text.
 */
using System;
using Newtonsoft.Json;
using ForcaDeVendas.DominioProblema.Apresentacao;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class TituloReceber : ObjetoPersistente
    {
        public long NumeroDocumento { get; set; }
        public long CodigoCliente { get; set; }
        public long CodigoVendedor { get; set; }
        private DateTime _dataVencimento;
        [JsonConverter(typeof(FormatoDataConverter))]
        public string DataVencimento
        {
            get { return _dataVencimento.ToString(); }
            set { _dataVencimento = (!string.IsNullOrEmpty(value)) ? DateTime.Parse(value) : new DateTime(); }
        }
        public double ValorReceber { get; set; }
        public string NumeroNotaFiscal { get; set; }
        public string Documento { get; set; }
    }
}
