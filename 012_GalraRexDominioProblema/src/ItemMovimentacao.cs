/*
 * Holds one line of a stock or sales movement: the company, the owning movement, the product,
 * quantity and unit value, discount and tax amounts, and a list of traceability records. Both the
 * text form and equality are built from the owning movement and the product, so an item has no
 * meaning apart from the movement it belongs to.
 */
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System;
using System.Collections.Generic;


namespace GalraRex.DominioProblema
{
    [Serializable]
    [InterfaceReferencia(typeof(IItemMovimentacao))]
    public class ItemMovimentacao : IItemMovimentacao
    {
        public IEmpresa Empresa { get; set; }
        public IMovimentacao Movimentacao { get; set; }
        public IProduto Produto { get; set; }
        public double Quantidade { get; set; }
        public double Valor { get; set; }
        public double ValorTotal { get; private set; }

        public long Identificador { get; set; }
        public long IdentificadorTmp { get; set; }
        public double DescontoProduto { get; set; }
        public double ValorPis { get; set; }
        public double ValorCofins { get; set; }

        public double ValorIssIcms { get; set; }
        public double PorcentagemIssIcms { get; set; }
        public List<IRastreabilidade> Rastreabilidades { get; set; }

        /// <summary>
        /// Company and product come from the creator factories and traceability starts as an empty
        /// list, so these three are non-null on a new item, while Movimentacao stays null until
        /// assigned.
        /// </summary>
        public ItemMovimentacao()
        {
            Empresa = CriadorConceitosEmpresa.CrieEmpresa();
            Produto = CriadorConceitosProduto.CrieProduto();
            Rastreabilidades = new List<IRastreabilidade>();
        }
        /// <summary>
        /// Builds text such as "product name - company name.15" for sequence 15. It reads
        /// Movimentacao.Sequencia, so Movimentacao must be set first.
        /// </summary>
        public override string ToString()
        {
            return Produto.Nome + " - " + Empresa.Nome + "." + Movimentacao.Sequencia.ToString();
        }

        /// <summary>
        /// Two items match when their movements are equal and their products are equal. For
        /// Movimentacao instances, movement equality means the same company and the same sequence.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj is IItemMovimentacao)
            {
                ret = (obj as IItemMovimentacao).Movimentacao.Equals(Movimentacao);
                ret &= (obj as ItemMovimentacao).Produto.Equals(Produto);
            }
            return ret;
        }
    }
}
