using System;

namespace JalteTia.Persistencia.Entidades
{
    /// <summary>
    /// Equal, and hashed, by identifier: the item of the settings list and the one a program
    /// passes to DefinaConexaoAtiva name the same connection.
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
            return obj is IdentificadorDadosConexao && ((IdentificadorDadosConexao)obj)._identificador == _identificador;
        }

        public override string ToString()
        {
            return _identificador;
        }
    }
}
