/*
 * Models a region by code and description; equality and hashing use only the code, so two regions
 * with equal codes match whatever their descriptions.
 */
using System.Diagnostics.CodeAnalysis;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema
{
    public class Regiao : IRegiao
    {
        private long _codigo;
        private string _descricao;

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public override int GetHashCode()
        {
            return _codigo.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Any Regiao, subclasses included, with the same code matches; null fails the is
            // check.
            if (!(obj is Regiao)) return false;

            Regiao p = obj as Regiao;

            return Codigo.Equals(p.Codigo);
        }

        public override string ToString()
        {
            // Code 2 with description "X" gives "2 - X".
            return Codigo + " - " + Descricao;
        }
    }
}
