/*
 * Keeps a process-wide list of searchable field descriptions. Adicione appends one per call,
 * leaving the criterion and the search value for the caller to fill in later.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Utilitários
{
    public static class PesquisaDinamica
    {
        /// <summary>
        /// This list is static, so all callers share it. Nothing here removes entries, and the
        /// getter hands out the list itself.
        /// </summary>
        private static IList<MetaDadosPesquisa> _listadadospesquisa = new List<MetaDadosPesquisa>();
        public static IList<MetaDadosPesquisa> Listadadospesquisa
        {
            get { return PesquisaDinamica._listadadospesquisa; }
        }

        /// <summary>
        /// No check for duplicates: adding the same field twice creates two entries.
        /// criteriopesquisa, ValordaPesquisa and PesquisaInativos stay at their defaults.
        /// </summary>
        public static void Adicione(string valorvisao,string valorpersistencia, string entidade, ETipoDado tipoDado, int posicao)
        {
            MetaDadosPesquisa pesquisa = new MetaDadosPesquisa();
            pesquisa.TipodeDados = tipoDado;
            pesquisa.ValorVisao = valorvisao;
            pesquisa.ValorPersistência = valorpersistencia;
            pesquisa.Entidade = entidade;
            pesquisa.item = posicao;

            Listadadospesquisa.Add(pesquisa);
        }

    }
}
