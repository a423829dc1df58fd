/*
 * Enumerates import states by short identifier: 1 running, 2 completed, 3 interrupted by failure.
 * Each property returns a new instance per read, and the constructors are public, so other code
 * can build items too. DadosSincronizacao converts its SituacaoImportacao short to and from these
 * items through ObtenhaItem.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ESituacaoImportacao : EnumeradorAbstrato<ESituacaoImportacao>
    {
        public ESituacaoImportacao(Object id, string descricao) : base(id, descricao) { }
        public ESituacaoImportacao(Object id) : base(id) { }

        public static ESituacaoImportacao Executando { get { return new ESituacaoImportacao((short)1, "Em processo de execução"); } }
        public static ESituacaoImportacao Concluido { get { return new ESituacaoImportacao((short)2, "Processamento concluído"); } }
        public static ESituacaoImportacao Interrompido { get { return new ESituacaoImportacao((short)3, "Interrompido por falha"); } }
    }
}
