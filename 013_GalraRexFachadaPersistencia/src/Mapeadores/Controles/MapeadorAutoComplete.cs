/*
 * Builds and runs a SELECT for auto-complete suggestions against a table named by the caller, and
 * turns each returned row into one comma-joined string. Both public methods store the search value
 * and field list in instance fields. They then call ObtenhaValoresClausulaSelect to rebuild the
 * column list and the WHERE/ORDER BY text, concatenate these with a LIMIT, and read the cursor
 * through GereListaAutoComplete. Fields carrying a constant value only filter rows. Every other
 * field is selected and appears, in list order, in each output string. Because the clause state
 * lives in fields, each call on an instance overwrites the previous call's state.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Controles
{
    using System.Collections.Generic;
    using System.Text;

    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;

    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;

    public class MapeadorAutoComplete : MapeadorAbstrato, IMapeadorAutoComplete
    {

        /// <summary>
        /// Kept for GereListaAutoComplete, which must skip exactly the constant-value fields that
        /// the SELECT list skipped, so that values line up with the selected columns.
        /// </summary>
        private IList<ICampoAutoComplete> _camposAutoComplete;

        /// <summary>
        /// Cleared and rebuilt on every clause build; it holds the WHERE, the AND filters and an
        /// optional ORDER BY, each starting with a space so the text can follow the table name
        /// directly.
        /// </summary>
        private StringBuilder _clausulaWhereSelect = new StringBuilder();

        private string _camposClausulaSelect;

        private string _valorPesquisa;


        protected override void iniciar()
        {
            
        }

        public IList<string> GereAutoComplete(string valorPesquisa, string nomeTabelaBanco,  IList<ICampoAutoComplete> camposAutoComplete, int limiteTupulas)

        {
			// Lowered so it matches the LOWER(column) comparison built for literal fields; a null
			// value throws here.
			valorPesquisa = valorPesquisa.ToLower();
			this._valorPesquisa = valorPesquisa;
            this._camposAutoComplete = camposAutoComplete;
            this.ObtenhaValoresClausulaSelectCampoAutoComplete();

            var comandoSQL = "SELECT " + _camposClausulaSelect + " FROM " + nomeTabelaBanco + _clausulaWhereSelect.ToString() + " LIMIT " + limiteTupulas;

            var dr = this.ObtenhaComando(comandoSQL).ObtenhaCursor();
            // With no rows the method returns null rather than an empty list, so callers must
            // check for null.
            if (dr.ExisteProximo())
                return this.GereListaAutoComplete(dr);

            return null;
        }

        public IList<string> BusquePorCampoIdentificador(string valorCampo, string nomeTabelaBanco, IList<ICampoAutoComplete> camposAutoComplete, int maximoItensAutoComplete)
        {
            // Unlike GereAutoComplete, this method does not lowercase the value.
            this._valorPesquisa = valorCampo;
            this._camposAutoComplete = camposAutoComplete;
            this.ObtenhaValoresClausulaSelectCampoIdentificador();

            var comandoSQL = "SELECT " + _camposClausulaSelect + " FROM " + nomeTabelaBanco + _clausulaWhereSelect.ToString() + " LIMIT " + maximoItensAutoComplete;

            var dr = this.ObtenhaComando(comandoSQL).ObtenhaCursor();
            if (dr.ExisteProximo())
                return this.GereListaAutoComplete(dr);

            return null;
        }

        private IList<string> GereListaAutoComplete(ICursor dr)
        {
            List<string> retorno = new List<string>();

            // Each row becomes its non-constant field values joined by commas; for example, fields
            // codigo and nome with a row of 10 and Ana give "10,Ana".
            while (dr.Proximo())
            {
                string saida = "";
                foreach (var campoAutoComplete in this._camposAutoComplete)
                {
                    if (string.IsNullOrEmpty(campoAutoComplete.ValorConstante))
						saida = saida + dr.ObtenhaString(campoAutoComplete.NomeDoCampo)+",";
                }

                // Drops the trailing comma; this requires at least one non-constant field,
                // otherwise Substring(0, -1) throws.
                saida = saida.Substring(0,saida.Length-1);
                retorno.Add(saida);
            }

            return retorno;
        }

        private void ObtenhaValoresClausulaSelectCampoIdentificador()
        {
            this.ObtenhaValoresClausulaSelect(false,true);
        }

        private void ObtenhaValoresClausulaSelectCampoAutoComplete()
        {
            this.ObtenhaValoresClausulaSelect(true,false);
        }

        /// <summary>
        /// The flags choose which fields drive the search: CampoBuscaAutoComplete fields for
        /// auto-complete, and CampoIdentificador fields for the identifier lookup.
        /// </summary>
        private void ObtenhaValoresClausulaSelect(bool buscarPorCampoAutoComplete, bool buscarPorCampoIdentificador)
        {
            string clausulaExtra = "";
            this._clausulaWhereSelect.Length = 0;
            this._camposClausulaSelect = "";
            foreach (var campoAuto in this._camposAutoComplete)
            {
                if (campoAuto.CampoBuscaAutoComplete && buscarPorCampoAutoComplete || campoAuto.CampoIdentificador && buscarPorCampoIdentificador)
                {
                    if (campoAuto.EhLiteral)
                    {
                        //Monta where like com valor pesquisa
                        this._clausulaWhereSelect.Append(" WHERE LOWER(" + campoAuto.NomeDoCampo + ")");
                        // Auto-complete gets a leading wildcard and the identifier lookup does
                        // not, so searching "ana" on literal field nome gives " WHERE LOWER(nome)
                        // LIKE '%ana%'" or " WHERE LOWER(nome) LIKE 'ana%'".
                        this._clausulaWhereSelect.Append(string.Format(" LIKE '{0}" + EscapeAspas(this._valorPesquisa), buscarPorCampoIdentificador ? "" : "%"));
                        this._clausulaWhereSelect.Append("%'");

                        //Monta la cusula de ordenacao onde so ordena por campos que sao busca autocompletes ( like valor pesquisa)
                        clausulaExtra = " ORDER BY "+ campoAuto.NomeDoCampo +" ASC";
                    }
                    else
                    {
                        //Monta o where sem o like
                        this._clausulaWhereSelect.Append(" WHERE " + campoAuto.NomeDoCampo + " = '" + EscapeAspas(this._valorPesquisa) + "'");

                    }
                }

                // campos valroes constante
                if (!string.IsNullOrEmpty(campoAuto.ValorConstante))
                {
                    // Constant filters are appended for every field with ValorConstante, whatever
                    // the search flags say. For example, literal "SP" gives " AND uf LIKE '%SP%'",
                    // "1,2" gives " AND tipo IN (1,2)", and "5" gives " AND tipo = 5".
                    this._clausulaWhereSelect.Append(" AND " + campoAuto.NomeDoCampo + " ");
                    if (campoAuto.EhLiteral)
                    {
                        this._clausulaWhereSelect.Append("LIKE '%" + campoAuto.ValorConstante + "%'");
                    }
                    else
                    {
                        //retorna sql com in porque a clausura contém virgulas
                        if (campoAuto.ValorConstante.Contains(","))
                            this._clausulaWhereSelect.Append(this.ObtenhaClausulaIn(campoAuto.ValorConstante));
                        else
                            this._clausulaWhereSelect.Append(campoAuto.EhLiteral ? "LIKE '%" + campoAuto.ValorConstante +"%'" : "= " + campoAuto.ValorConstante);
                    }
                }
                else
                {
                    // Only fields without a constant reach the SELECT list, which matches the skip
                    // in GereListaAutoComplete.
                    this._camposClausulaSelect = this._camposClausulaSelect + campoAuto.NomeDoCampo + ",";
                }
            }

            this._camposClausulaSelect = this._camposClausulaSelect.Substring(0, this._camposClausulaSelect.Length - 1);
            // ORDER BY is appended last so it follows every AND filter; only the last matching
            // literal field sets it.
            this._clausulaWhereSelect.Append(clausulaExtra);
        }

        private string ObtenhaClausulaIn(string valorConstante)
        {
            StringBuilder strBuilderIn = new StringBuilder();
            
            // Splitting on commas and re-joining keeps every piece, empty ones included, so
            // "1,2,3" becomes "IN (1,2,3)".
            var constantesIn = valorConstante.Split(',');
            foreach (string constanteIn in constantesIn)
            {
                strBuilderIn.Append(constanteIn +",");
            }

            return "IN (" + strBuilderIn.ToString().Substring(0, strBuilderIn.ToString().Length - 1) + ")";
        }

        private static string EscapeAspas(string valor)
        {
            // Doubles single quotes so the value stays inside its SQL string literal, e.g. O'Neil
            // becomes O''Neil; null passes through as null.
            return valor?.Replace("'", "''");
        }
        
    }
}
