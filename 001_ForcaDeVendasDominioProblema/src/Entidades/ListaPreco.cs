/*
 * Persistent price list for a company, with a name and three collections: everyday prices,
 * promotional prices and the sellers linked to the list. Valor gives the code as text, and
 * ToString gives code, dash and name.
 */
using System;
using System.Collections.Generic;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class ListaPreco : ObjetoPersistente
    {
        /// <summary>
        /// All three collections start as empty lists so items can be added at once. Their setters
        /// can still replace them with any IList, including null.
        /// </summary>
        public ListaPreco()
        {
            ListaPrecosCotidiano = new List<PrecoLista>();
            ListaPrecosPromocao = new List<PrecoLista>();
            Vendedores = new List<Vendedor>();
        }

        public Empresa Empresa { get; set; }
        public string Nome { get; set; }

        public string Valor
        {
            get { return Codigo.ToString(); }
        }

        public IList<PrecoLista> ListaPrecosCotidiano { get; set; }
        public IList<PrecoLista> ListaPrecosPromocao { get; set; }
        public IList<Vendedor> Vendedores { get; set; }
        

        public override string ToString()
        {
            return Codigo.ToString() + " - " + Nome;
        }
    }
}
