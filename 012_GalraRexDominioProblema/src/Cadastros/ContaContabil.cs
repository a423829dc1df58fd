/*
 * Holds a company's ledger account. Its own code, digit, nature, name and type sit beside a second
 * set of similar fields suffixed Contabilidade. It also carries a level, an inclusion date, a
 * reference account and short flags for balance sheet, master account and inactive, plus a default
 * flag, a cost-center split and a flag requiring person data.
 */
using GalraRex.DominioProblema.Cadastros;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Cadastros
{
    public class ContaContabil
    {
        public long CodigoEmpresa { get; set; }
        public long ContaReduzida { get; set; }
        public string Conta { get; set; }
        public string Digito { get; set; }
        public string Natureza { get; set; }
        public string Nome { get; set; }
        public string TipoConta { get; set; }
        public long ContaReduzidaContabilidade { get; set; }
        public string ContaContabilidade { get; set; }
        public long DigitoContabilidade { get; set; }
        public string NomeContabilidade { get; set; }
        public string NaturezaContabilidade { get; set; }
        public long DigitoContaReduzidaContabilidade { get; set; }
        public string TipoContaContabilidade { get; set; }
        public string GrupoContaContabilidade { get; set; }
        public DateTime DataInclusaoContabilidade { get; set; }
        public long NivelContabilidade { get; set; }
        public string ContaReferenciadaRFB { get; set; }
        public short Balancete { get; set; }
        public short ContaMestre { get; set; }
        public short Inativo { get; set; }
        public bool Padrao { get; set; }
        /// <summary>
        /// No constructor creates this list, so it stays null until a caller assigns it.
        /// </summary>
        public List<EsquemaCentrosCusto> EsquemasCentrosCusto { get; set; }
        public bool ExigeDadosPessoa { get; set; }
    }
}
