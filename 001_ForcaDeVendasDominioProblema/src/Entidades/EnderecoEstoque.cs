/*
 * Persistent stock address tied to a company. The constructor creates an empty Empresa, so a new
 * instance has a non-null Empresa. ToString joins code and Descricao.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class EnderecoEstoque : ObjetoPersistente
    {
        public Empresa Empresa { get; set; }

        public EnderecoEstoque() { Empresa = new Empresa(); }

        public override string ToString()
        {
            return Codigo.ToString() + " - " + Descricao;
        }
    }
}
