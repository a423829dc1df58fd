/*
 * Holds static, process-wide configuration lookups: whether the application context has the
 * price-list parameter, and per-empresa replication data kept in a dictionary. On the first
 * request for an empresa, UtilizaReplicacao and PrepostoReplicacao fill the dictionary through
 * MapeadorReplicacao, and later requests read from it.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using JalteTia.Integracao.Contexto;
using System.Collections.Generic;


namespace ForcaDeVendas.FachadaPersistencia
{
    public class UtilitarioConfig
    {
        public static bool _contextualizado = false;

        /// <summary>
        /// Keyed by empresa code; entries are added through IncluiDadosReplicacao and never removed
        /// in this class.
        /// </summary>
        public static IDictionary<long, DadosReplicacao> _dicDadosReplicacao = new Dictionary<long, DadosReplicacao>();

        public static bool UtilizaListaPrecos()
        {
            return (ContextoAplicacao.Instancia.ExisteParametro("VendedoresListasPrecos"));
        }

        public static bool UtilizaReplicacao(long empresa)
        {
            if (!PossuiDadosReplicacao(empresa))
            {
                // The read below expects this call to have stored an entry for empresa; without
                // one, ObtenhaDadosReplicacao returns null.
                new Mapeadores.Cadastros.MapeadorReplicacao().ContextualizeDadosReplicacao(empresa);
            }

            return ObtenhaDadosReplicacao(empresa).UtilizaReplicacao;
        }
        public static int PrepostoReplicacao(long empresa)
        {
            if (!PossuiDadosReplicacao(empresa))
            {
                new Mapeadores.Cadastros.MapeadorReplicacao().ContextualizeDadosReplicacao(empresa);
            }

            return ObtenhaDadosReplicacao(empresa).PrepostoSequencia;
        }

        internal static void IncluiDadosReplicacao(long empresa, DadosReplicacao dados)
        {
            // Dictionary.Add throws ArgumentException when the empresa is already present, so
            // callers check PossuiDadosReplicacao first.
            _dicDadosReplicacao.Add(empresa, dados);
        }

        internal static DadosReplicacao ObtenhaDadosReplicacao(long empresa)
        {
            if (PossuiDadosReplicacao(empresa)) return _dicDadosReplicacao[empresa];
            return null;
        }

        internal static bool PossuiDadosReplicacao(long empresa)
        {
            return _dicDadosReplicacao.ContainsKey(empresa);
        }

    }
}
