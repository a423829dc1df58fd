using System;

namespace JalteTia.Persistencia.Entidades
{
    /// <summary>
    /// Hashes by identifier but keeps reference equality, so two instances with the same identifier
    /// are still not equal.
    /// </summary>
    public class IdentificadorDadosConexao
    {
        string _identificador;
        bool _ativa;
        bool _ehPadrao;

        public string Identificador { get { return _identificador; } set { _identificador = value; } }
        public bool EhPadrao { get { return _ehPadrao; } set { _ehPadrao = value; } }

        public bool Ativa { get { return _ativa; } set { _ativa = value; } }

        public override int GetHashCode()
        {
            return _identificador.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override string ToString()
        {
            return _identificador;
        }
    }
}
