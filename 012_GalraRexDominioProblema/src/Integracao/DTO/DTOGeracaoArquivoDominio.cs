/*
 * Carries a company CNPJ, integration settings, a date range and the accounting movements for file
 * generation.
 */
using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Contabil;

namespace GalraRex.DominioProblema.Integracao.DTO
{
    public class DTOGeracaoArquivoDominio
    {
        public string CNPJ { get; set; }
        public IntegracaoDominio IntegracaoDominio { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public List<MovimentoContabil> LancamentosContabeis { get; set; }

        public DTOGeracaoArquivoDominio()
        {
            // The list starts empty, so movements can be added without a null check.
            this.LancamentosContabeis = new List<MovimentoContabil>();
        }
    }
}
