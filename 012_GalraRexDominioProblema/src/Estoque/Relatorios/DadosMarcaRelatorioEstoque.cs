/*
 * Carries one brand block of a stock report, with name, phone, its grades and stored totals; a
 * brand's identity is the pair of NomeMarca and FoneMarca.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;

namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    public class DadosMarcaRelatorioEstoque : IDadosMarcaRelatorioEstoque
    {

        #region IDadosMarcaRelatorioEstoque Membros

        public string NomeMarca
        {
            get;
            set;
        }

        public string FoneMarca
        {
            get;
            set;
        }

        public List<IDadosGradeRelatorioEstoque> Grades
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
            // Sums the two string hashes, so both strings must be non-null; equal pairs give equal
            // sums, as Equals requires.
            return NomeMarca.GetHashCode() + FoneMarca.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DadosMarcaRelatorioEstoque))
                return false;

            DadosMarcaRelatorioEstoque dados = obj as DadosMarcaRelatorioEstoque;

            // Both name and phone must match; the same name with a different phone counts as a
            // different brand here.
            return NomeMarca.Equals(dados.NomeMarca) && FoneMarca.Equals(dados.FoneMarca);
        }

        public override string ToString()
        {
            return NomeMarca;
        }
        #endregion
    }
}
