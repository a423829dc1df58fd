/*
 * Persistent supplier with a name and the company it belongs to.
 */
using System;
using JalteTia.DominioProblema;
namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class Fornecedor : ObjetoPersistente
    {
        public string Nome { get; set; }
        public Empresa Empresa { get; set; }
    }
}
