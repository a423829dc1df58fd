/*
 * Provides a lazily created shared instance with one check: whether a DataSet holds at least one
 * row in any of its tables.
 */
using System;
using System.Data;

namespace JalteTia.Utilitarios
{
    public class UtilitarioDados
    {
        private static UtilitarioDados _instance;

        public static UtilitarioDados Instancia
        {
            get { return _instance ?? (_instance = new UtilitarioDados()); }
        }

        private UtilitarioDados()
        {
        }

        /// <summary>
        /// Returns true at the first table with rows; no tables, or only empty ones, give false. ds
        /// must not be null.
        /// </summary>
        public Boolean VerificaSePossuiConteudo(DataSet ds)
        {
            if (ds.Tables.Count > 0)
            {
                foreach (DataTable tabela in ds.Tables)
                {
                    if (tabela.Rows.Count > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
