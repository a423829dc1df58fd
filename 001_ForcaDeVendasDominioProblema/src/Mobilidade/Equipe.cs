/*
 * Groups sellers of one company under a leader. The constructor supplies an empty leader and an
 * empty seller list.
 */
using JalteTia.DominioProblema;
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Entidades;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    public class Equipe : ObjetoPersistente
    {
        public long CodigoEmpresa { get; set; }
        public string NomeEquipe { get; set; }
        public Vendedor Lider { get; set; }
        public List<Vendedor> Vendedores { get; set; }

        public Equipe()
        {
            this.Lider = new Vendedor();
            this.Vendedores = new List<Vendedor>();
        }
    }
}
