/*
 * Enumerator for a service order's approval state, with int Ids 1 Pendente, 2 Reprovada and 3
 * Aprovada, each built fresh per read.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EStatusAprovacaoOrdemServico : EnumeradorAbstrato<EStatusAprovacaoOrdemServico>
    {
        /// <summary>
        /// These constructors use lowercase parameter names, so the getters below pass id: and
        /// descricao: instead of the Id:/Descricao: used by other enumerators here; renaming a
        /// parameter breaks those named arguments.
        /// </summary>
        protected EStatusAprovacaoOrdemServico(object id, string descricao) : base(id, descricao) { }
        protected EStatusAprovacaoOrdemServico(object id) : base(id) { }

        public static EStatusAprovacaoOrdemServico Pendente
        {
            get { return new EStatusAprovacaoOrdemServico(id: 1, descricao: "Pendente"); }
        }

        public static EStatusAprovacaoOrdemServico Reprovada
        {
            get { return new EStatusAprovacaoOrdemServico(id: 2, descricao: "Reprovada"); }
        }

        public static EStatusAprovacaoOrdemServico Aprovada
        {
            get { return new EStatusAprovacaoOrdemServico(id: 3, descricao: "Aprovada"); }
        }

    }
}
