/*
 * Carries one seller block of a stock report, with name, code, the brands under it and stored
 * totals. Equality needs both NomeVendedor and CodigoVendedor to match, and hashing adds their
 * hash codes, so the name must be non-null.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;

namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    public class DadosVendedorRelatorioEstoque : IDadosVendedorRelatorioEstoque
    {

        #region IDadosVendedorRelatorioEstoque Membros

        public string NomeVendedor
        {
            get;
            set;
        }

        public long CodigoVendedor
        {
            get;
            set;
        }

        public List<IDadosMarcaRelatorioEstoque> Marcas
        {
            get;
            set;
        }

        public decimal TotalPares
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
            return CodigoVendedor.GetHashCode() + NomeVendedor.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DadosVendedorRelatorioEstoque))
                return false;

            DadosVendedorRelatorioEstoque dados = obj as DadosVendedorRelatorioEstoque;

            // Only objects of this class or a subclass can match; any other object gives false.
            return NomeVendedor.Equals(dados.NomeVendedor) && CodigoVendedor.Equals(dados.CodigoVendedor);
        }

        public override string ToString()
        {
            // For CodigoVendedor 15 the text is "15 - " followed by the seller's name.
            return CodigoVendedor.ToString() + " - " + NomeVendedor;
        }
        #endregion
    }
}
