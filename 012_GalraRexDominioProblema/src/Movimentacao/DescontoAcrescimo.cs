using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    /// <summary>
    /// Discount or surcharge that is either a percentage of a base or a fixed amount.
    /// </summary>
    [Serializable]
    public class DescontoAcrescimo : IDescontoAcrescimo
    {
        private decimal _valor;
        private ETipoDesconto _tipo;
        /// <summary>
        /// Valor numérico do desconto: seja o valor absoluto ou o percentual, conforme propriedade <see cref="ETipoDesconto"/>
        /// </summary>
        public decimal Valor { get { return _valor; } set { _valor = value; } }

        /// <summary>
        /// Tipo do desconto: valor real ou percentual
        /// </summary>
        public ETipoDesconto Tipo { get { return _tipo; } set { _tipo = value; } }

        /// <summary>
        /// Efetua os cálculos para descontos e acréscimos, conforme o perfil setado (Tipo e Valor)
        /// </summary>
        /// <param name="valorNominal">Valor base dos cálculos</param>
        public decimal Calcular(decimal valorNominal)
        {
            // A fixed amount ignores valorNominal and is returned even when it is larger than the
            // base. Any other enum value throws, so a new ETipoDesconto member must be handled
            // here.
            if (_tipo.Equals(ETipoDesconto.Percentual))
                return CalcularTipoPercentual(valorNominal);
            else if (_tipo.Equals(ETipoDesconto.ValorAbsoluto))
                return _valor;
            else
                throw new Exception("Erro ao calcular desconto: não foi pré-definido um tipo de desconto válido.");
        }

        /// <summary>
        /// Cálculo para um desconto de tipo percentual: é um percentual do total
        /// </summary>
        /// <param name="valorNominal">Valor nominal</param>
        private decimal CalcularTipoPercentual(decimal valorNominal)
        {
            // For example, a base of 250 at 12 percent gives 250 * 0.12 = 30. Decimal arithmetic
            // avoids binary rounding.
            return valorNominal * (_valor / 100M);
        }
    }
}
