using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System.Linq.Expressions;
using JalteTia.Enumeradores;
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Fixed-asset movement types. The codes are two-letter strings rather than numbers, and the
    /// public constructor lets callers build values outside this list.
    /// </summary>
    public class ETipoMovimentacaoBem : JalteTia.Enumeradores.EnumeradorAbstrato<ETipoMovimentacaoBem>
    {
        public ETipoMovimentacaoBem(object Id, string Descricao)
            : base(Id, Descricao)
        {
        }

        /// <summary>
        /// Saldo Inicial de bens Imobilizados
        /// </summary>
        public static ETipoMovimentacaoBem SI
        {
            // Each getter returns a new instance holding the code "SI", so any lookup has to go by
            // the code and not by reference.
            get
            {
                return new ETipoMovimentacaoBem("SI","Saldo Inicial de bens Imobilizados");
            }
        }

        /// <summary>
        /// Imobilização de bem Individual
        /// </summary>
        public static ETipoMovimentacaoBem IM
        {
            get
            {
                return new ETipoMovimentacaoBem("IM","Imobilização de bem Individual");
            }
        }

        /// <summary>
        /// Imobilização em Andamento - Componente
        /// </summary>
        public static ETipoMovimentacaoBem IA
        {
            get
            {
                return new ETipoMovimentacaoBem("IA","Imobilização em Andamento - Componente");
            }
        }

        /// <summary>
        /// Conclusão de Imobilização em Andamento – Bem Resultante
        /// </summary>
        public static ETipoMovimentacaoBem CI
        {
            // Pairs with IA: IA records a component of an asset still being built, and CI records
            // the asset that results when it is finished.
            get
            {
                return new ETipoMovimentacaoBem("CI","Conclusão de Imobilização em Andamento – Bem Resultante");
            }
        }

        /// <summary>
        /// Imobilização oriunda do Ativo Circulante
        /// </summary>
        public static ETipoMovimentacaoBem MC
        {
            get
            {
                return new ETipoMovimentacaoBem("MC","Imobilização oriunda do Ativo Circulante");
            }
        }

        /// <summary>
        /// Baixa do bem - Fim do período de apropriação
        /// </summary>
        public static ETipoMovimentacaoBem BA
        {
            // BA, AT, PE and OT are the outgoing movements; SI, IM, IA, CI and MC bring assets in.
            get
            {
                return new ETipoMovimentacaoBem("BA", "Baixa do bem - Fim do período de apropriação");
            }
        }

        /// <summary>
        /// Alienação ou Transferência
        /// </summary>
        public static ETipoMovimentacaoBem AT
        {
            get
            {
                return new ETipoMovimentacaoBem("AT", "Alienação ou Transferência");
            }
        }

        /// <summary>
        /// Perecimento, Extravio ou Deterioração
        /// </summary>
        public static ETipoMovimentacaoBem PE
        {
            get
            {
                return new ETipoMovimentacaoBem("PE","Perecimento, Extravio ou Deterioração");
            }
        }

        /// <summary>
        /// Outras Saídas do Imobilizado
        /// </summary>
        public static ETipoMovimentacaoBem OT
        {
            get
            {
                return new ETipoMovimentacaoBem("OT", "Outras Saídas do Imobilizado");
            }
        }
    }
}
