/*
 * Holds one cash-register record with plain properties, a GrupoEcf link to a parent IEcfCaixa and
 * a ListaFilhos of children. Equality and hashing use only Caixa, so records with the same Caixa
 * collide in hash-based collections whatever their other fields.
 */
using System . Collections . Generic ;
namespace SPED . PrototipoCriador . Uteis
{
    [ System . Serializable ]
    public class EcfCaixa : IEcfCaixa
    {
        #region Atributos privados
        private System . Int64 _caixa ;
        private System . String _serie ;
        private System . Int32 _empresa ;
        private System . String _modeloimpressora ;
        private IEcfCaixa _grupoEcf ;
        /// <summary>
        /// Starts empty so children can be added without a null check, though the ListaFilhos
        /// setter can replace it, even with null.
        /// </summary>
        private IList < IEcfCaixa > _listaFilhos = new List < IEcfCaixa > ( ) ;
        #endregion
        #region Propriedades publicas
        public System . Int64 Caixa { get { return _caixa ; } set { _caixa = value ; } }
        public System . String Serie { get { return _serie ; } set { _serie = value ; } }
        public System . Int32 Empresa { get { return _empresa ; } set { _empresa = value ; } }
        public System . String Modeloimpressora { get { return _modeloimpressora ; } set { _modeloimpressora = value ; } }
        public IEcfCaixa GrupoEcf { get { return _grupoEcf ; } set { _grupoEcf = value ; } }
        public IList < IEcfCaixa > ListaFilhos { get { return _listaFilhos ; } set { _listaFilhos = value ; } }

        #endregion

        #region métodos sobrescritos

        public  override  bool Equals(object obj)
        {
           // The GetType comparison means a subclass instance never equals an EcfCaixa, even with
           // the same Caixa.
           if (obj == null ||  GetType() != obj.GetType())
          {
            return false;
        }else  if (_caixa == ((EcfCaixa)obj).Caixa)
          {
            return true;
          }
          else return false;
        }

        public  override  int GetHashCode()
        {
            return _caixa.GetHashCode() ;
        }

        public override string ToString()
        {
            // Example: Caixa 7 with Serie "AB1" gives "7 - AB1"; a null Serie gives "7 - ".
            return Caixa.ToString() + " - " + Serie ;
        }
#endregion

    }
}
