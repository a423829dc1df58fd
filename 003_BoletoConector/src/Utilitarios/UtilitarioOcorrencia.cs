/*
 * Converts a bank's numeric return occurrence code into the shared EOcorrencia categories.
 * ObterTipoOcorrencia casts the bank code to EBanco and passes the occurrence code to one per-bank
 * table. Every table maps 2 to EntradaConfirmada, 3 to EntradaRejeitada and 6 to Liquidacao. The
 * tables differ only in which codes mean Baixa or LiquidacaoEmCartorio. A code that a table does
 * not list, and a bank with no table, both give Outros, so a caller always gets a category.
 */
using BoletoConector.Enumeradores;

namespace BoletoConector.Utilitarios
{
    public class UtilitarioOcorrencia
    {
        /// <summary>
        /// Caixa adds 9 as Baixa. The 4 and 5 labels share the default branch, so they return
        /// Outros like any unlisted code.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaCaixa(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                case 09: return EOcorrencia.Baixa;
                case 04:
                case 05:
                default: return EOcorrencia.Outros;
            }
        }

        /// <summary>
        /// Banco do Brasil maps only the three shared codes, so even 9 returns Outros here, unlike
        /// Caixa or Itaú.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaBancoBrasil(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                default: return EOcorrencia.Outros;
            }
        }

        /// <summary>
        /// Bradesco reads 15 as LiquidacaoEmCartorio and has no Baixa code, so 9 from this bank
        /// gives Outros.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaBradesco(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                case 15: return EOcorrencia.LiquidacaoEmCartorio;
                case 04:
                case 05:
                default: return EOcorrencia.Outros;
            }
        }

        /// <summary>
        /// Itaú uses 8 for LiquidacaoEmCartorio and 9 for Baixa, so a 15 from Itaú returns Outros.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaItau(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                case 08: return EOcorrencia.LiquidacaoEmCartorio;
                case 09: return EOcorrencia.Baixa;
                default: return EOcorrencia.Outros;
            }
        }

        /// <summary>
        /// Santander reads 17 as LiquidacaoEmCartorio, so a 15 or 9 from this bank returns Outros.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaSantander(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                case 17: return EOcorrencia.LiquidacaoEmCartorio;
                case 04:
                case 05:
                default: return EOcorrencia.Outros;
            }
        }

        /// <summary>
        /// Sicoob maps both 9 to Baixa and 15 to LiquidacaoEmCartorio.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaSicoob(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                case 09: return EOcorrencia.Baixa;
                case 15: return EOcorrencia.LiquidacaoEmCartorio;
                case 04:
                case 05:
                default: return EOcorrencia.Outros;
            }
        }

        /// <summary>
        /// Sicredi has the same mapping as Caixa: 9 is Baixa and there is no cartório code.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaSicredi(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                case 09: return EOcorrencia.Baixa;
                case 04:
                case 05:
                default: return EOcorrencia.Outros;
            }
        }


        /// <summary>
        /// BNP has the same mapping as Bradesco: 15 is LiquidacaoEmCartorio and there is no Baixa
        /// code.
        /// </summary>
        private static EOcorrencia ObterTipoOcorrenciaBNP(int codigoOcorrencia)
        {
            switch (codigoOcorrencia)
            {
                case 02: return EOcorrencia.EntradaConfirmada;
                case 03: return EOcorrencia.EntradaRejeitada;
                case 06: return EOcorrencia.Liquidacao;
                case 15: return EOcorrencia.LiquidacaoEmCartorio;
                case 04:
                case 05:
                default: return EOcorrencia.Outros;
            }
        }

        /// <summary>
        /// The cast accepts any int, so a bank code with no case, such as one outside EBanco,
        /// reaches the default. It returns Outros even for occurrence 6, which every table maps to
        /// Liquidacao.
        /// </summary>
        public static EOcorrencia ObterTipoOcorrencia(int codigoBanco, int codigoOcorrencia)
        {
            switch ((EBanco)codigoBanco)
            {
                case EBanco.CaixaEconomica:
                    return ObterTipoOcorrenciaCaixa(codigoOcorrencia);
                case EBanco.BancoDoBrasil:
                    return ObterTipoOcorrenciaBancoBrasil(codigoOcorrencia);
                case EBanco.Bradesco:
                    return ObterTipoOcorrenciaBradesco(codigoOcorrencia);
                case EBanco.Itau:
                    return ObterTipoOcorrenciaItau(codigoOcorrencia);
                case EBanco.Santander:
                    return ObterTipoOcorrenciaSantander(codigoOcorrencia);
                case EBanco.Sicoob:
                    return ObterTipoOcorrenciaSicoob(codigoOcorrencia);
                case EBanco.Sicredi:
                    return ObterTipoOcorrenciaSicredi(codigoOcorrencia);
                case EBanco.BNP:
                    return ObterTipoOcorrenciaBNP(codigoOcorrencia);
                default: return EOcorrencia.Outros;
            }
        }
    }
}
