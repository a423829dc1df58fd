using JalteTia.Anotadores.DominioProblema;
using System;
using JalteTia.DominioProblema.Interfaces;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Regras
{
    /// <summary>
    /// Regra associada aos Pedidos de Venda.  aplicando regras 
    /// de validação para uma entidade pedido de venda. Para mais 
    /// informações acesse a documentação: categoria 
    /// Dominio Problema-> Definições sobre Regras
    /// </summary>
    [Serializable()]
    [ObjetoRegra(typeof(Venda))]
    public class RegraVenda : IObjetoRegra
    {
        /// <summary>
        /// Held as IVenda; it is null until RecebaObjetoNegocio gets an IVenda.
        /// </summary>
        private IVenda _venda;
        private string _indiceInconsistencia;

        #region IObjetoRegra Members

        /// <summary>
        /// Obtenha índice da inconsistência.
        /// 
        /// Este método retorna o índice da inconsistência resultante
        /// da execução dos métodos de validação desta regra de negócio.
        /// A Classe de Interface correspondente ao mecanismo de geração
        /// de recursos textuais será utilizada para resgatar o recurso texto
        /// associado ao índice resultante deste método. Este será então
        /// apresentado ao usuário através do "Painel de Inconsistências".
        /// 
        /// </summary>
        /// <returns>Índice da Inconsistência.</returns>
        public string ObtenhaIndiceInconsistencia()
        {
            // This class never sets the index, so it always returns null.
            return _indiceInconsistencia;
        }

        /// <summary>
        /// Método responsável por receber a entidade à qual se aplicam as
        /// regras de negócio definida neste escopo de aplicação.
        /// 
        /// </summary>
        /// <param name="_ObjetoParaBind">A entidade de negócio que olhará
        /// para as regras contidas neste escopo de aplicação.</param>
        public void RecebaObjetoNegocio(object _ObjetoParaBind)
        {
            // An object of another type is ignored and the previous entity is kept.
            if (_ObjetoParaBind is IVenda)
                this._venda = _ObjetoParaBind as IVenda;
        }

        /// <summary>
        /// Propriedade que resgata o índice da mensagem referente a última inconsistência
        /// </summary>
        public string Inconsistencia
        {
            get { return _indiceInconsistencia; }
        }

        /// <summary>
        /// 
        /// Método retorna o objeto de dominio associado a regra atual
        /// usado normalmente para caso de necessidade de uso do padrão singleton
        /// </summary>
        public object ObjetoDominio
        {
            get
            {
                return _venda;
            }
            set
            {
                // An object of the wrong type sets the entity to null.
                _venda = value as IVenda;
            }
        }
        #endregion

        #region Métodos de implementação de validações

        /// <summary>
        /// Always returns true and never sets an inconsistency.
        /// </summary>
        private bool Validar()
        {
            return true;
        }

        #endregion
    }
}
