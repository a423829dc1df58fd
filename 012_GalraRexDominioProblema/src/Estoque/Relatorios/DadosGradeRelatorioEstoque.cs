/*
 * Carries one grade row of a stock report: its code and name, the references and sizes it lists,
 * and its pair and money totals, which are stored values set by the caller rather than computed.
 * No constructor runs, so the lists start null. Equality and hashing use Codigo only.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;

namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    public class DadosGradeRelatorioEstoque : IDadosGradeRelatorioEstoque
    {
        #region IDadosGradeRelatorioEstoque Membros

        public int Codigo
        {
            get;
            set;
        }

        public string NomeGrade
        {
            get;
            set;
        }

        public List<IDadosReferenciaRelatorioEstoque> Referencias
        {
            get;
            set;
        }

        public List<string> Tamanhos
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
            return Codigo.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Any IDadosGradeRelatorioEstoque with the same Codigo matches; null and other types
            // give false.
            if (!(obj is IDadosGradeRelatorioEstoque))
                return false;

            IDadosGradeRelatorioEstoque dados = obj as IDadosGradeRelatorioEstoque;

            return Codigo.Equals(dados.Codigo);
        }

        public override string ToString()
        {
            return NomeGrade;
        }
        #endregion
    }
}
