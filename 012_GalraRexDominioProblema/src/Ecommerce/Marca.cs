/*
 * Models a brand with code, name, logo, active status and its product list. Identity rests on
 * Codigo alone: Equals and GetHashCode both use only it, so two brands with the same code match in
 * sets and dictionaries whatever their names or products.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Ecommerce
{
    public class Marca : IMarca
    {
        public Marca()
        {
            // The list starts empty, so products can be added at once; only assigning null to
            // Produtos undoes that.
            _produtos = new List<IProduto>();
        }

        private string _codigo;

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }
        private string _nome;

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        private string _logomarca;

        public string Logomarca
        {
            get { return _logomarca; }
            set { _logomarca = value; }
        }
        private bool _status;

        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private IList<IProduto> _produtos;

        public IList<IProduto> Produtos
        {
            get { return _produtos; }
            set { _produtos = value; }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The exact runtime type is required, so a subclass instance never equals a Marca even
            // with the same code.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            else
            {
                Marca p = (Marca)obj;
                if (this.Codigo != p.Codigo)
                {
                    return false;
                }

                return true;
            }
        }

        public override int GetHashCode()
        {
            int hash = 7;

            // A null Codigo contributes 0, consistent with Equals, which accepts a null code.
            // Example: code "A" gives 469 plus the string hash.
            hash = 67 * hash + (this.Codigo == null ? 0 : this.Codigo.GetHashCode());

            return hash;
        }

        public override string ToString()
        {
            // Codigo and Nome are joined with no separator, and a null part adds nothing: code
            // "10" with name "X" gives "10X".
            return Codigo + Nome;
        }
    }
}
