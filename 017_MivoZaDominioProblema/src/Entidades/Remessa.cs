/*
 * Groups one remittance file: its generation date and name, the slips and payments it carries, and
 * the configuration for each. No list is created, so both start null.
 */
using System;
using System.Collections.Generic;

namespace MivoZa.DominioProblema.Entidades
{
    public class Remessa
    {
        public long Codigo { get; set; }
        public ConfiguracaoBoleto Configuracao { get; set; }
        public DateTime DataGeracao { get; set; }
        public string NomeArquivo { get; set; }
        public List<Boleto> Boletos { get; set; }
        public List<Pagamento> Pagamentos { get; set; }
        public ConfiguracaoPagamento ConfiguracaoPagamento { get; set; }
    }
}
