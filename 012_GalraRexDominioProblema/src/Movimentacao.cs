/*
 * Abstract base for a commercial movement. It holds the header data (company, customer, seller,
 * intermediary, emission date, sequence, totals, type, status, tax values and notes) together with
 * its list of item lines. Identity is the pair of company and sequence: Equals compares both, the
 * hash uses only the sequence, and the == and != operators route through Equals so that the
 * operator and the method agree.
 */
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Movimentacao
{
    [Serializable]
    [InterfaceReferencia(typeof(IMovimentacao))]
    public abstract class Movimentacao : IMovimentacao
    {
        #region ATRIBUTOS
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Protected, so only subclasses create instances. It sets nothing, so the item list, the
        /// company and every other reference property start null.
        /// </summary>
        protected Movimentacao()
        {

        }
        #endregion

        #region PROPRIEDADES
        public IEmpresa Empresa { get; set; }
        public ICliente Cliente { get; set; }
        public IVendedor Vendedor { get; set; }
        public IEmpresa Intermediario { get; set; }
        public DateTime? DataEmissao { get; set; }
        public long Sequencia { get; set; }
        public double QuantidadeTotal { get; set; }
        public double ValorTotal { get; set; }        
        public ETipoMovimentacao Tipo { get; set; }
        public EStatusMovimentacao Status { get; set; }
        public IList<IItemMovimentacao> ItensMovimentacao { get; set; }

        public double BaseCalculo { get; set; }
        public double ValorIss { get; set; }
        public double ValorLiquido { get; set; }

        public double ValorPis { get; set; }
        public double ValorCofins { get; set; }

        public double ValorDescontoServico { get; set; }
        public String Observacoes { get; set; }
        #endregion

        #region METODOS
        #region OPERATOR
        /// <summary>
        /// Hashes only the sequence. Objects equal under Equals share a sequence and so share a
        /// hash, while movements of different companies with the same sequence collide but stay
        /// unequal.
        /// </summary>
        public override int GetHashCode()
        {
            return Sequencia.GetHashCode();
        }
        /// <summary>
        /// The cast to object avoids recursing into this operator when testing for null. A null
        /// left side equals only null; otherwise Equals decides, so comparing with anything that is
        /// not an IMovimentacao gives false.
        /// </summary>
        public static bool operator ==(Movimentacao item, object obj)
        {
            if ((object)item == null)
                return obj == null;
            return item.Equals(obj);
        }
        public static bool operator !=(Movimentacao item, object obj)
        {
            return !(item == obj);
        }
        #endregion
        /// <summary>
        /// Matches any IMovimentacao, not only this class, when the company is equal and the
        /// sequence is identical. For example, company A with sequence 15 equals any other movement
        /// of company A with sequence 15, whatever its totals or items. The argument's Empresa is
        /// dereferenced.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj is IMovimentacao)
            {
                ret = (obj as IMovimentacao).Empresa.Equals(Empresa);
                ret &= (obj as IMovimentacao).Sequencia == Sequencia;
            }
            return ret;
        }
        #endregion
    }
}
