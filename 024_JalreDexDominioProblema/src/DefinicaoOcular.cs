/*
 * Serializable set of per-eye values: a Codigo, an EPosicaoOcular Posicao and eight string fields
 * named ESF, CIL, Eixo, DNP, ALT, Curva, Diametro and Adicao. Each value is stored as text exactly
 * as assigned, with no parsing, range check or unit conversion, so callers must format and
 * validate them. Equality is not overridden, so two instances with the same Codigo are still
 * different objects.
 */
using System; 
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class DefinicaoOcular : IDefinicaoOcular
    {
        public DefinicaoOcular()
        {
        }

        #region Atributos

        /// <summary>
        /// Posicao holds the enum's default member until it is assigned. Nothing here ties it to
        /// Codigo or to the other values.
        /// </summary>
        EPosicaoOcular _posicao;
        long _codigo;
        string _esf;
        string _cil;
        string _eixo;
        string _dnp;
        string _alt;
        string _curva;
        string _diametro;
        string _adicao;

        #endregion

        #region Propriedades

        public EPosicaoOcular Posicao
        {
            get { return _posicao; }
            set { _posicao = value; }
        }

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string ESF
        {
            get { return _esf; }
            set { _esf = value; }
        }

        public string CIL
        {
            get { return _cil; }
            set { _cil = value; }
        }

        public string Eixo
        {
            get { return _eixo; }
            set { _eixo = value; }
        }

        public string DNP
        {
            get { return _dnp; }
            set { _dnp = value; }
        }

        public string ALT
        {
            get { return _alt; }
            set { _alt = value; }
        }

        public string Curva
        {
            get { return _curva; }
            set { _curva = value; }
        }

        public string Diametro
        {
            get { return _diametro; }
            set { _diametro = value; }
        }

        public string Adicao
        {
            get { return _adicao; }
            set { _adicao = value; }
        }

        #endregion
    }
}
