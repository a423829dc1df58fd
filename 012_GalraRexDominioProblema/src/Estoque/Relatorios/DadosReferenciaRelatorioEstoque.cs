/*
 * Carries one reference row of a stock report: the reference, color, unit value, quantities keyed
 * by text, and stored pair, box and money totals. A row's identity is the combination of
 * Referencia, Cor and ValorUnitario.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;

namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    public class DadosReferenciaRelatorioEstoque : IDadosReferenciaRelatorioEstoque
    {

        #region IDadosReferenciaRelatorioEstoque Membros

        public string Referencia
        {
            get;
            set;
        }

        public Dictionary<string, decimal> Quantidades
        {
            get;
            set;
        }

        public string Cor
        {
            get;
            set;
        }

        public decimal ValorUnitario
        {
            get;
            set;
        }

        public decimal Pares
        {
            get;
            set;
        }

        public decimal Caixas
        {
            get;
            set;
        }

        public decimal Total
        {
            get;
            set;
        }

        #endregion

        #region Sobrescrições
        public override int GetHashCode()
        {
            // Adds three hash codes, so Referencia and Cor must be non-null before hashing.
            return Referencia.GetHashCode() + Cor.GetHashCode() + ValorUnitario.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DadosReferenciaRelatorioEstoque))
                return false;

            DadosReferenciaRelatorioEstoque dados = obj as DadosReferenciaRelatorioEstoque;

            // The same reference and color at unit values 10.00 and 12.00 are two distinct rows;
            // quantities and totals play no part.
            return Referencia.Equals(dados.Referencia) && Cor.Equals(dados.Cor) && ValorUnitario.Equals(dados.ValorUnitario);
        }

        public override string ToString()
        {
            return Referencia;
        }
        #endregion
    }
}
