/*
 * Parameters for generating a DRE: a structure code and description, a date range, lists of
 * Portador, CentroCusto, Funcionario and Vendedor, and flags for an extended tree and for
 * including the daily cash.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Papel;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Relatorios.DRE {
    public class GeracaoDRE {
        public long Estrutura { get; set; }
        public string DescricaoEstrutura { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        /// <summary>
        /// No constructor creates these lists, so each is null until assigned.
        /// </summary>
        public List<Portador> Portadores { get; set; }
        public List<CentroCusto> CentrosCusto { get; set; }
        public List<Funcionario> Funcionarios { get; set; }
        public List<Vendedor> Vendedores { get; set; }
        public bool ArvoreEstendida { get; set; }
        public bool IncluirCaixaDiario { get; set; }
    }
}
