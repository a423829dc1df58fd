/*
 * Serializable product entity implementing IProduto with plain backing fields. The three text
 * fields start as null and preco starts at zero.
 */
using System;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema
{
    [Serializable]
    public class Produto : IProduto
    {
        #region Atributos

        private string _codigo = null;
        private string _definicao = null;
        private string _descricao = null;
        private decimal _preco;

        #endregion

        #region Propriedades
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Definicao
        {
            get { return _definicao; }
            set { _definicao = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public decimal preco
        {
            get { return _preco; }
            set { _preco = value; }
        }

        #endregion

        /// <summary>
        /// Joins code and description with " - ". For example, Codigo "A1" and Descricao "Box" give
        /// "A1 - Box". A null part concatenates as empty text, so a new product yields " - ".
        /// </summary>
        public override string ToString()
        {
            return Codigo + " - " + Descricao;
        }
    }
}
