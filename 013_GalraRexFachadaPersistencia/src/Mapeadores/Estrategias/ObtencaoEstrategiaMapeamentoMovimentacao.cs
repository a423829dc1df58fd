namespace GalraRex.FachadaPersistencia.Mapeadores.Estrategias
{
    using System;
    using PrototipoCriador.Uteis;
    using PrototipoCriador.Uteis.Enumeradores;
    using Criadores.Movimentacao;
    using Interfaces.Movimentacao;

    /// <summary>
    /// Classe responsável por obtenção da Estrategia de Mapeamento das movimentações
    /// </summary>
    public abstract class ObtencaoEstrategiaMapeamentoMovimentacao
    {
        /// <summary>
        /// Obtém mapeador dependendo da serie
        /// </summary>
        /// <param name="serie">Série da venda dentro da tabela MovimentoCabecalho</param>
        public static IMapeadorMovimentacao ObtenhaMapeador(string serie)
        {
            // The series "OR" selects the quote mapper, and "NF", "CX" and "CF" select the sales
            // mapper. Comparison is exact and case-sensitive.
            switch (serie)
            {
                case "OR":
                    return CriadorMapeadorMovimentacao.CrieMapeadorOrcamento();
                case "NF":
                case "CX":
                case "CF":
                    return CriadorMapeadorMovimentacao.CrieMapeadorVendas();
                default:
                    // Any other series, including null, returns null, which callers must check.
                    return null;
            }
        }

        /// <summary>
        /// Obtém mapeador dependendo do tipo.
        /// </summary>
        public static IMapeadorMovimentacao ObtenhaMapeador(ETipoMovimentacao tipo)
        {
            // Every type other than Venda gets the quote mapper.
            if (tipo.Equals(ETipoMovimentacao.Venda))
                return CriadorMapeadorMovimentacao.CrieMapeadorVendas();
            else
                return CriadorMapeadorMovimentacao.CrieMapeadorOrcamento();
        }
    }
}
