using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao
{
    [Serializable]
    public class dtoItemMovimentacao : IItemMovimentacao
    {
        public IEmpresa Empresa { get; set; }
        public IProduto Produto { get; set; }
        public IMovimentacao Movimentacao { get; set; }
        public double Quantidade { get; set; }
        public double Valor { get; set; }
        /// <summary>
        /// Computed on every read, and discount and taxes are not deducted. Example: 3 × 12.50 =
        /// 37.50.
        /// </summary>
        public double ValorTotal { get { return Quantidade * Valor; } }
        public double Aliquota { get; set; }
        // campos extras do legado
        public double DescontoProduto { get; set; }
        public double ValorPis { get; set; }
        public double ValorCofins { get; set; }
        public double ValorIssIcms { get; set; }
        public double PorcentagemIssIcms { get; set; }
        // fim do campos do legado
        public override string ToString()
        {
            // Needs Produto, Movimentacao and Movimentacao.Empresa to be set, or it throws
            // NullReferenceException.
            return Produto.Nome + " " + Movimentacao.Empresa.Nome + "." + Movimentacao.Sequencia.ToString();
        }

        public static bool operator ==(dtoItemMovimentacao dto, object obj)
        {
            if (ReferenceEquals(dto, null)) return ReferenceEquals(obj, null);
            return dto.Equals(obj);
        }

        public static bool operator !=(dtoItemMovimentacao dto, object obj)
        {
            return !(dto == obj);
        }

        /// <summary>
        /// Equality uses Movimentacao.Sequencia and the product's Codigo, so two items of the same
        /// movement are equal only for the same product. Both sides need Movimentacao and Produto
        /// set.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool r = false;
            if (obj is IItemMovimentacao)
            {
                r = (obj as IItemMovimentacao).Movimentacao.Sequencia.Equals(Movimentacao.Sequencia);
                r &= (obj as IItemMovimentacao).Produto.Codigo == Produto.Codigo;
            }
            return r;
        }
    }
}
