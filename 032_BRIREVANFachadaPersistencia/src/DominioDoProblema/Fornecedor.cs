/*
 * Plain supplier record holding a numeric code and a corporate name; MapeadorFornecedor fills one
 * per row.
 */
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema
{
    public class Fornecedor : IFornecedor
    {
        private string _razao_social;
        private int _codigo;

        public string RazaoSocial
        {
            get { return _razao_social; }
            set { _razao_social = value; }
        }
        public int Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }
        /// <summary>
        /// Joins code and name with " - ", so code 7 and name "ABC" give "7 - ABC", and a null name
        /// gives "7 - ".
        /// </summary>
        public override string ToString()
        {
            return Codigo.ToString() + " - " + RazaoSocial;
        }
    }
}
