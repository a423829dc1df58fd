/*
 * Models a results structure as groups of accounts with totals. EstruturaResultados keys its
 * groups by string and can hold a WinForms TreeNode view; each group lists its accounts and their
 * results, and each account result splits into per-period rows. Credits, debits, balance and
 * average repeat at every level, and nothing here computes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.DominioProblema.Cadastros.EstruturasResultados
{
    public class EstruturaResultados
    {
        public Int64 Codigo { get; set; }
        public string Descricao { get; set; }
        public Dictionary<string, GrupoResultados> Grupos { get; set; }
        public TreeNode Arvore { get; set; }
        public Relatorios.DRE.AlteracaoEstruturaDRE AlteracaoEstruturaDRE { get; set; }

        public EstruturaResultados()
        {
            // Only Grupos is created here, so Arvore and AlteracaoEstruturaDRE start null.
            Grupos = new Dictionary<string, GrupoResultados>();
        }
    }

    public class GrupoResultados
    {
        public Int64 Codigo { get; set; }
        public string CodigoAnalitico { get; set; }
        public Int64 CodigoPai { get; set; }
        public Int64 CodigoEstrutura { get; set; }
        public Int64 Nivel { get; set; }
        public string Descricao { get; set; }
        public string DescricaoNivel { get; set; }
        public string DescricaoTotalizador { get; set; }
        public List<ContaContabil> Contas { get; set; }
        public List<ResultadoContas> ResultadosContas { get; set; }
        public double Creditos { get; set; }
        public double Debitos { get; set; }
        public double Saldo { get; set; }
        public double Media { get; set; }
        public bool Analitico { get; set; }
        public GrupoResultados()
        {
            Contas = new List<ContaContabil>();
            ResultadosContas = new List<ResultadoContas>();

        }
        public GrupoResultados ObterCopia()
        {
            // MemberwiseClone makes a shallow copy. The copy shares the same Contas and
            // ResultadosContas lists, so an account added to one list shows in both, while numbers
            // such as Saldo are copied apart.
            return (GrupoResultados)MemberwiseClone();
        }
    }

    public class ResultadoContas
    {
        public ContaContabil Conta { get; set; }
        /// <summary>
        /// This class creates no list, unlike GrupoResultados, so Resultados is null until it is
        /// set.
        /// </summary>
        public List<ResultadoPorPeriodo> Resultados { get; set; }
        public double Creditos { get; set; }
        public double Debitos { get; set; }
        public double Saldo { get; set; }
        public double Media { get; set; }
    }

    public class ResultadoPorPeriodo
    {
        public string Periodo { get; set; }
        public double Creditos { get; set; }
        public double Debitos { get; set; }
        public double Saldo { get; set; }
        public double Media { get; set; }
    }
}
