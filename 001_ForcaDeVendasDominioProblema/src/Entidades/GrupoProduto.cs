/*
 * Persistent product group whose Codigo is a string. ToString joins code and name with a dash.
 * Valor returns the code and Descricao returns the name, both read-only.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class GrupoProduto : ObjetoPersistente
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }

        public override string ToString()
        {
            return Codigo + " - " + Nome;
        }

        public string Descricao
        {
            get { return Nome; }
        }

        public string Valor
        {
            get { return Codigo; }
        }
    }
}
