/*
 * Serializable product-group record holding the code, name and status that MapeadorGrupoProduto
 * reads from the grupo table. MapeadorProduto later quotes its Codigo into the product query.
 */
using System;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema
{
    [Serializable]
    public class GrupoProduto: IGrupoProduto
    {
        private string _codigo;
        private string _nome;
        private int _status;

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
