/*
 * Carries the header and footer data of a standard report: company, city and state, issue date,
 * period, name, version and a list of filter description and value pairs.
 */
using System;
using System.Collections.Generic;

namespace JalteTia.DominioProblema.Relatorio
{
    public class FiltroRelatorio
    {
        public string Descricao { get; set; }
        public string Valor { get; set; }
    }

    public class RelatorioPadrao
    {
        public string Empresa { get; set; }
        public string CidadeUF { get; set; }
        public DateTime DataEmissao { get; set; }
        public string Periodo { get; set; }
        public string NomeRelatorio { get; set; }
        public List<FiltroRelatorio> FiltroRelatorio { get; set; }
        public string Rodape { get; set; }
        public string Versao { get; set; }

        /// <summary>
        /// Starts the filter list empty so callers can add filters without a null check.
        /// </summary>
        public RelatorioPadrao()
        {
            FiltroRelatorio = new List<FiltroRelatorio>();
        }
    }
}
