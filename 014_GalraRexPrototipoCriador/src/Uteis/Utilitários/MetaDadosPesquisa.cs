/*
 * Describes one searchable field: its display name, its persisted column, its data type and its
 * entity. It also carries the chosen criterion and the value typed for it. ValidaCriterioPesquisa
 * turns these into a SQL condition fragment, and FormataCampoPesquisa converts the value according
 * to TipodeDados before it is embedded.
 */
using System.Text;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia;

namespace GalraRex.PrototipoCriador.Uteis.Utilitários
{
    [System.Serializable]
    public class MetaDadosPesquisa
    {
        public string ValorVisao { get; set; }

        public string ValorPersistência { get; set; }

        public ETipoDado TipodeDados { get; set; }

        public string Entidade { get; set; }

        public ECriterioPesquisa criteriopesquisa { get; set; }

        public string ValordaPesquisa { get; set; }

        public bool PesquisaInativos { get; set; }

        public int item { get; set; }

        /// <summary>
        /// criteriopesquisa must be set before this call, or the first Equals throws
        /// NullReferenceException. A criterion that matches none of the checks yields an empty
        /// string.
        /// </summary>
        public string ValidaCriterioPesquisa()
        {
            StringBuilder texto = new StringBuilder();
            
            // Every ECriterioPesquisa getter returns a new object, so these checks can only match
            // through Equals comparing values. For text, the value is upper-cased and single
            // quotes are doubled. For example, "d'ag" on column nome gives nome LIKE '%D''AG%'.
            if (criteriopesquisa.Equals(ECriterioPesquisa.Contem))
                texto.Append(ValorPersistência + " LIKE '%" + (TipodeDados.Equals(ETipoDado.Texto) ? ValordaPesquisa.ToUpper().Replace("'", "''") : FormataCampoPesquisa()) + "%'");

            // This chain is separate from the Contem check above. A Contem criterion matches none
            // of these branches, so only one fragment is ever appended.
            if (criteriopesquisa.Equals(ECriterioPesquisa.ComecaCom))
                texto.Append(ValorPersistência + " LIKE '" + (TipodeDados.Equals(ETipoDado.Texto) ? ValordaPesquisa.ToUpper().Replace("'", "''") : FormataCampoPesquisa()) + "%'");
            else if (criteriopesquisa.Equals(ECriterioPesquisa.MaiorQue))
                texto.Append(ValorPersistência + " > " + FormataCampoPesquisa());
            else if (criteriopesquisa.Equals(ECriterioPesquisa.MenorQue))
                texto.Append(ValorPersistência + " < " + FormataCampoPesquisa());
            else if (criteriopesquisa.Equals(ECriterioPesquisa.IgualA))
                texto.Append(ValorPersistência + " = " + FormataCampoPesquisa());
            else if (criteriopesquisa.Equals(ECriterioPesquisa.Diferente))
                texto.Append(ValorPersistência + " <> " + FormataCampoPesquisa());

            // The result holds at most one comparison, with no leading AND or WHERE.
            return texto.ToString();
        }

        /// <summary>
        /// Non-text types are converted before formatting. Date and decimal parsing use the current
        /// culture and throw on text they cannot parse.
        /// </summary>
        private string FormataCampoPesquisa()
        {
            switch (this.TipodeDados)
            {
                case ETipoDado.Data:
                    // DateTime.Parse raises FormatException when ValordaPesquisa is not a
                    // recognisable date.
                    return UtilitarioConstrucaoConsulta.FormatarComoData(System.DateTime.Parse(this.ValordaPesquisa));
                case ETipoDado.Decimal:
                    return UtilitarioConstrucaoConsulta.Formatar(System.Convert.ToDecimal(this.ValordaPesquisa));
                default:
                    return UtilitarioConstrucaoConsulta.Formatar(this.ValordaPesquisa);
            }
        }
    }
}
