/*
 * Serializable service line with quantity, unit value, discount and total, plus a pipe-separated
 * text form.
 */
using System;

namespace GalraRex.DominioProblema.Logistica
{
    [Serializable]
    public class ServicoGrade : GalraRex.PrototipoCriador.Interfaces.DominioProblema.IServicoGrade
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public double Quantidade { get; set; }
        public decimal ValorUnitario { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal Desconto { get; set; }

        /// <summary>
        /// The field order is code, description, quantity, discount, unit value, total. The money
        /// values use the current culture's "C" format, so symbols and separators depend on the
        /// locale.
        /// </summary>
        public override string ToString()
        {
            return this.Codigo + "|" + this.Descricao + "|" + this.Quantidade.ToString() + "|" + this.Desconto.ToString("C") + "|" + this.ValorUnitario.ToString("C") + "|" + this.ValorTotal.ToString("C");
        }
    }
}
