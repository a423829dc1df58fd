/*
 * Product data carrier whose identity is Codigo. Equals accepts another dtoProduto or any IProduto
 * with the same code, and == and != route through Equals, so a dtoProduto compares equal to the
 * domain product it mirrors. All other members are plain auto-properties.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO
{
    [Serializable]
    public class dtoProduto

    {
        /// <summary>
        /// Aliquota, CadastroTributacao and the references further down are interfaces; none of
        /// them takes part in Equals.
        /// </summary>
        public IAliquota Aliquota { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public string Tipo { get; set; }

        public string Marca { get; set; }

        public string Modelo { get; set; }

        public string Cor { get; set; }

        public string CodigoOriginal { get; set; }

        public string CodificacaoFiscal { get; set; }

        public int CodigoListaServico { get; set; }

        public ICadastroTributacao CadastroTributacao { get; set; }

        public decimal PrecoVarejo { get; set; }

        public decimal Custo { get; set; }

        public bool Inativo { get; set; }

        public string CodigoBarras { get; set; }

     
        public DominioProblema.Logistica.IGrupoProduto  GrupoProduto { get; set; }
        public DominioProblema.Estoque.IEstoque Estoque { get; set; }
        public DominioProblema.Logistica.ICnaeServico CnaeServico { get; set; }

        /// <summary>
        /// Returns Descricao unchanged, which may be null.
        /// </summary>
        public override string ToString()
        {
            return Descricao;
        }
        /// <summary>
        /// Equality goes through Equals; a null left operand equals only null.
        /// </summary>
        public static bool operator ==(dtoProduto dto, object obj)
        {
            if (ReferenceEquals(dto, null))
                return ReferenceEquals(obj, null);
            return dto.Equals(obj);
        }

        /// <summary>
        /// Negates ==, so dto != null is false only when dto itself is null.
        /// </summary>
        public static bool operator !=(dtoProduto dto, object obj)
        {
            return !(dto == obj);

        }
        /// <summary>
        /// An IProduto or another dtoProduto with the same Codigo counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Codigo strings compare by value with ==, so two products that both have a null
            // Codigo are equal.
            if (obj is dtoProduto)
                return (obj as dtoProduto).Codigo == Codigo;
            if (obj is IProduto)
                return (obj as IProduto).Codigo == Codigo;
            else
                return false;
        }
    }
}
