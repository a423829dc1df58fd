 /*
  * Holds a company's code, name and incidence regime, with identity defined by the code alone.
  * Equals and GetHashCode both use Codigo, and ToString joins code and name for display.
  */
 namespace SPED.DominioProblema
{
    using global::SPED.PrototipoCriador.Interfaces.DominioProblema;
    using System;
    using global::SPED.PrototipoCriador.Uteis.Enumeradores;

     /// <summary>
     /// Classe que representa empresa extendida
     /// </summary>
     public class EmpresaExtendida : IEmpresaExtendida
    {
        private long _codigo;
        private ERegimeIncidencia _eTipoIncidencia;
        private string _nome;

        /// <summary>
        /// Codigo da empresa
        /// </summary>
        public long Codigo
        {
            get
            {
                return this._codigo;
            }
            set
            {
                this._codigo = value;
            }
        }

        /// <summary>
        /// Tipo de incidencia
        /// </summary>
        public ERegimeIncidencia TipoIncidencia
        {
            get
            {
                return _eTipoIncidencia;
            }
            set
            {
                _eTipoIncidencia = value;
            }
        }

        /// <summary>
        /// Nome da empresa
        /// </summary>
        public string Nome
        {
            get
            {
                return this._nome;
            }
            set
            {
                this._nome = value;
            }
        } 

        public override bool Equals(object obj)
        {
            // Null and objects of other types return false, while subclasses of EmpresaExtendida
            // pass the check. Two instances with Codigo 7 are equal even when Nome or
            // TipoIncidencia differ.
            if (!(obj is EmpresaExtendida))
                return false;


            EmpresaExtendida outraEmpresaExtendida = (EmpresaExtendida) obj;

            return outraEmpresaExtendida.Codigo.Equals(Codigo);
        }

        public override string ToString()
        {
            // Codigo 15 with Nome "ABC" gives "15 - ABC"; a null Nome gives "15 - ".
            return _codigo + " - " + Nome;
        }

        /// <summary>
        /// Hashe da empresa
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Matches Equals, so equal codes hash alike. Changing Codigo while the instance is in
            // a hash set or is a dictionary key leaves it in the wrong bucket.
            return Codigo.GetHashCode();
        }

    }
}
