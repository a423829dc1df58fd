using JalteTia.Anotadores.DominioProblema;
using JalteTia.DominioProblema.Interfaces;
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Regras
{
    /// <summary>
    /// Regra associada aos Grupos de Produtos. aplicando regras de validação 
    /// para uma entidade Grupo de Produtos. Para mais informações acesse a 
    /// documentação: categoria Dominio Problema-> Definições sobre Regras
    /// </summary>
    [Serializable()]
    [ObjetoRegra(typeof(global::GalraRex.DominioProblema.Logistica.CategoriaProduto))]
    public class RegraGrupoProduto : IObjetoRegra
    {
        /// <summary>
        /// Null until an ICategoriaProduto is bound; ValidaDescricao then throws
        /// NullReferenceException.
        /// </summary>
        private ICategoriaProduto _grupoProduto;
        private string _indiceInconsistencia;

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
        /// 
        public string ObtenhaIndiceInconsistencia()
        {
            // Keeps the last failure; a later successful validation does not reset it.
            return _indiceInconsistencia;
        }

        /// <summary>
        /// Método responsável por receber a entidade à qual se aplicam as
        /// regras de negócio definida neste escopo de aplicação.
        /// </summary>
        /// <param name="_ObjetoParaBind">A entidade de negócio que olhará
        /// para as regras contidas neste escopo de aplicação.</param>
        public void RecebaObjetoNegocio(object _ObjetoParaBind)
        {
            // An object of another type is ignored and the previous entity is kept.
            if (_ObjetoParaBind is ICategoriaProduto)
                this._grupoProduto = _ObjetoParaBind as ICategoriaProduto;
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
                return _grupoProduto;
            } set
            {
                // An object of the wrong type sets the entity to null.
                _grupoProduto = value as ICategoriaProduto;
            }
        }

        #region Métodos de implementação de validações

        /// <summary>
        /// Método de validação que verifica se o campo Descrição está preenchido.
        /// Retorna false caso contrário
        /// </summary>
        public bool ValidaDescricao()
        {
            // Only null or empty fails; whitespace-only text passes.
            if (string.IsNullOrEmpty(_grupoProduto.Descricao))
            {
                // "17" is the text resource index that the inconsistency panel shows.
                _indiceInconsistencia = "17";
                return false;
            }

            return true;
        }

        #endregion
    }
}
