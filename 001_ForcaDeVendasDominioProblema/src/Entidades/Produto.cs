/*
 * Persistent product with a text code, name, description, inactive flag, unit, group, suppliers,
 * photo text, stock, brand and a LiberaEstoqueVenda flag. Only Fornecedores is created by the
 * constructor, as an empty list. Unidade, GrupoProduto, Estoque and Marca stay null until
 * assigned. Valor returns the code.
 */
using System.Collections.Generic;
using JalteTia.DominioProblema;
using SabreMiddlewareMbl.PrototipoCriador.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    public class Produto : ObjetoPersistente
    {
        public Produto()
        {
            Fornecedores = new List<Fornecedor>();
        }

        public string Codigo { get; set; }
        public string Nome { get; set; }

        public string Valor
        {
            get { return Codigo; }
        }

        public override string Descricao { get; set; }
        public bool Inativo { get; set; }
        public Unidade Unidade { get; set; }
        public GrupoProduto GrupoProduto { get; set; }
        public List<Fornecedor> Fornecedores { get; set; }
        public string Foto { get; set; }
        public Estoque Estoque { get; set; }
        public Marca Marca { get; set; }
        public bool LiberaEstoqueVenda { get; set; }
    }
}
