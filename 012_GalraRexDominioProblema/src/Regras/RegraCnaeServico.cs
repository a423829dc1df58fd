using JalteTia.Anotadores.DominioProblema;
using JalteTia.DominioProblema.Interfaces;
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Regras
{
    /// <summary>
    /// Regra associada aos Cnaes dos serviços. aplicando regras de validação 
    /// para uma entidade Cnae de serviço. Para mais informações acesse a 
    /// documentação: categoria Dominio Problema-> Definições sobre Regras
    /// </summary>
    [Serializable()]
    [ObjetoRegra(typeof(CnaeServico))]
    public class RegraCnaeServico : IObjetoRegra
    {
        /// <summary>
        /// Holds the bound entity; stays null when RecebaObjetoNegocio gets an object that is not
        /// an ICnaeServico.
        /// </summary>
        private ICnaeServico _cnaeServico;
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
        /// </summary>
        /// <returns>Índice da Inconsistência.</returns>
        /// 
        public string ObtenhaIndiceInconsistencia()
        {
            // Null until some validation sets an index; this class sets none, so it always returns
            // null.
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
            if (_ObjetoParaBind is ICnaeServico)
                this._cnaeServico = _ObjetoParaBind as ICnaeServico;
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
                return _cnaeServico;
            } set
            {
                // Unlike RecebaObjetoNegocio, assigning an object of the wrong type here clears
                // the entity to null.
                _cnaeServico = value as ICnaeServico;
            }
        }
        #endregion
    }
}
