/*
 * Abstract base for providers. It keeps only a settable name and leaves everything else to
 * subclasses.
 */
using JalteTia.Persistencia.Schema;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Provedor
{
    public abstract class Provedor : IProvedor
    {
        private string _nome;

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
    }
}
