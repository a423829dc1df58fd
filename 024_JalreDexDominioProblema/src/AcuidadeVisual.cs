/*
 * Serializable record of visual acuity readings: a Codigo plus six free-text values, grouped as
 * OD/OE pairs for Oculos, SemOculos and LenteContato. Each property is a plain get/set over its
 * own field with no validation or parsing, so any string, including null or empty, is kept as
 * given. Equals and GetHashCode are not overridden, so two instances compare by reference even
 * when their Codigo values match.
 */
using System; 
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class AcuidadeVisual : IAcuidadeVisual
    {
        public AcuidadeVisual()
        {
        }

        #region Atributos

        /// <summary>
        /// Codigo is 0 until it is assigned.
        /// </summary>
        long _codigo;
        string _oculosOD;
        string _oculosOE;
        string _semOculosOD;
        string _semOculosOE;
        string _lenteContatoOD;
        string _lenteContatoOE;

        #endregion

        #region Propriedades

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string OculosOD
        {
            get { return _oculosOD; }
            set { _oculosOD = value; }
        }

        public string OculosOE
        {
            get { return _oculosOE; }
            set { _oculosOE = value; }
        }

        public string SemOculosOD
        {
            get { return _semOculosOD; }
            set { _semOculosOD = value; }
        }

        public string SemOculosOE
        {
            get { return _semOculosOE; }
            set { _semOculosOE = value; }
        }

        public string LenteContatoOD
        {
            get { return _lenteContatoOD; }
            set { _lenteContatoOD = value; }
        }

        public string LenteContatoOE
        {
            get { return _lenteContatoOE; }
            set { _lenteContatoOE = value; }
        }

        #endregion
    }
}
