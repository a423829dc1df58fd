/*
 * Abstract enumeration of screen states whose values are concrete state classes, Neutro through
 * Edicao, with ids 1 to 5. Each state is a single static instance created at type initialization.
 * Each one implements AceiteVisita, so a visitor can react to the specific state.
 */
using System;

using JalteTia.Apresentacao.ControleDeEstados;
using JalteTia.Apresentacao.ControleDeEstados.Estados;

namespace JalteTia.Enumeradores.Apresentacao
{
    /// <summary>
    /// Descreve os possíveis estados para um objeto em tela.
    /// </summary>
    [System.Serializable]
    public abstract class EnumeradorStatusTela : EnumeradorAbstrato<EnumeradorStatusTela>
    {
        public static EstadoNeutro Neutro = new EstadoNeutro(1,"Neutro");
        public static EstadoInsercao Insercao = new EstadoInsercao(2,"Insercao");
        public static EstadoExclusao Exclusao = new EstadoExclusao(3,"Exclusao");
        public static EstadoObservacao Observacao = new EstadoObservacao(4,"Observacao");
        public static EstadoEdicao Edicao = new EstadoEdicao(5, "Edicao");

        protected EnumeradorStatusTela(object id, string descricao)
            : base(id, descricao)
        {
        }

        protected EnumeradorStatusTela(object id)
            : base(id)
        {
        }

        /// <summary>
        /// Each concrete state implements this to accept a VisitanteAbstratoEstadosApresetacao.
        /// </summary>
        public abstract void AceiteVisita(VisitanteAbstratoEstadosApresetacao visitante);

    }
}
