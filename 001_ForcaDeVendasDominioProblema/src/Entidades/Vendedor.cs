/*
 * Persistent seller with name, company code, maximum discount percentage, inactive flag, company
 * and user. The constructor creates an empty Empresa and Usuario, so neither is null on a new
 * instance.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class Vendedor : ObjetoPersistente
    {
        public Vendedor()
        {
            this.Empresa = new Empresa();
            this.Usuario = new Usuario();
        }

        public override string ToString()
        {
            return Codigo.ToString() + " - " + Nome;
        }

        public string Nome { get; set; }
        public long CodigoEmpresa { get; set; }
        public decimal PercentualMaximoDesconto { get; set; }

        public string Valor
        {
            get { return Codigo.ToString(); }
            // The setter parses the text into Codigo with Convert.ToInt64. Non-numeric text
            // throws, and null gives 0.
            set { Codigo = Convert.ToInt64(value); }
        }

        public Boolean inativo { get; set; }

        public string Descricao
        {
            // This reads as code, dash and name, for example "7 - " plus Nome, which matches
            // ToString. The setter, however, writes only Nome, so reading back after a set adds
            // the code prefix.
            get { return Valor + " - " + Nome; }
            set { Nome = value; }
        }

        public Empresa Empresa { get; set; }        
        public Usuario Usuario { get; set; }
    }
}
