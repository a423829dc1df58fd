/*
 * Reads and writes city rows of the cadastro_cidades table with SQL built by hand, turning each
 * row into an ICidade. AtualizeCodigoMunicipioSetec walks the list from the municipio-setec mapper
 * and looks up each city by name and state. It then either stores the setec code on the existing
 * row with Atualize or adds a new row with Insira, which takes its key from
 * ObtenhaProximoCodigoCidade. ObtenhaCidade and ObtenhaCidadePorCidadeEstado share
 * ObtenhaBMOCidade to build the object, and text values placed in SQL go through EscapeTexto
 * first.
 */
using JalteTia.Persistencia.ConexaoBancoDados;
using System;
using System.Text;
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using System.Collections.Generic;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorCidade : MapeadorAbstrato, IMapeadorCidade
    {
        #region IMapeadorCidade Members

        protected override void iniciar()
        {
        }


        /// <summary>
        /// Does nothing when the marker row already has a setec code, so a second run repeats no
        /// updates and inserts no new cities. Otherwise each list entry costs one lookup query plus
        /// one update or one insert.
        /// </summary>
        public void AtualizeCodigoMunicipioSetec()
        {
            if (VerifiqueSeCodigosSetecJaForamAtualizados())
                return;

            IList<IMunicipioSetec> municipios = GetMapeadorMunicipioSetec().ObtenhaMunicipiosSetec();
            ICidade cidade;
            foreach(IMunicipioSetec municipioSetec in municipios)
            {
                // The lookup matches on the state and on the name with accents removed, so an
                // entry spelled with or without accents finds the same row.
                cidade = ObtenhaCidadePorCidadeEstado(municipioSetec.Municipio, municipioSetec.Uf);
                if(cidade != null)
                {
                    // Only the setec code is written back, because Atualize ignores every other
                    // field of the city.
                    cidade.CodigoMunicipioSetec = municipioSetec.CodigoSetec;
                    Atualize(cidade);
                }
                else
                {
                    // When no city matches, a new city is built from the entry's name, state and
                    // setec code, and Insira assigns its codigo.
                    cidade = CriadorConceitosPessoa.CrieCidade();
					cidade.Estado.Sigla = municipioSetec.Uf;
					cidade.CodigoMunicipioSetec = municipioSetec.CodigoSetec;
                    cidade.Nome = municipioSetec.Municipio;
                    cidade.Estado.Pais.CodigoPaisBacen = "1058";
                    Insira(cidade);
                }
            }
        }

        /// <summary>
        /// One fixed city row serves as a marker. The codes count as already loaded only when that
        /// row exists and its codigo_municipio_setec is neither null nor empty. A missing row or an
        /// empty code gives false.
        /// </summary>
        private bool VerifiqueSeCodigosSetecJaForamAtualizados()
        {
            string select = "SELECT codigo_municipio_setec FROM cadastro_cidades WHERE cidade = 'SALDANHA MARINHO' AND estado = 'RS'";
            using (var cursor = ObtenhaComando(select).ObtenhaCursor())
            {
                if (cursor.Proximo())
                    return (string.IsNullOrEmpty(cursor.ObtenhaString("codigo_municipio_setec"))) ? false : true;
            }

            return false;
        }

        private IMapeadorMunicipioSetec GetMapeadorMunicipioSetec()
        {
            return CriadorMapeadorMunicipioSetec.CrieMapeadorMunicipioSetec();
        }

        /// <summary>
        /// Doubles every single quote, so D'OESTE becomes D''OESTE and stays inside its SQL string
        /// literal. Null returns null, which the callers' concatenation turns into the empty
        /// literal ''.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the first row whose state equals estado and whose to_ascii name equals the
        /// accent-stripped input. It returns null when no row matches, and also when an exception
        /// is raised while reading or mapping the row, because that exception is caught here.
        /// </summary>
        public ICidade ObtenhaCidadePorCidadeEstado(string cidade, string estado)
        {
            StringBuilder select = new StringBuilder();
            select.Append ("SELECT * FROM ");
            select.Append ("cadastro_cidades WHERE ");
			select.Append ("estado = '" + EscapeTexto(estado) + "' ");
			select.Append ("AND to_ascii(cidade) = to_ascii('" + EscapeTexto(JalteTia.Utilitarios.UtilitarioTexto.RemoverAcentos(cidade)) + "')");

            using (var cursor = ObtenhaComando(select.ToString()).ObtenhaCursor())
            {
                try
                {
                    if (cursor.Proximo())
                        return ObtenhaBMOCidade(cursor);
                }
                catch (Exception){}
            }

            return null;
        }


		private IMapeadorEstado GetMapeadorEstado ()
		{
			return CriadorMapeadorAtributosPessoa.CrieMapeadorEstado ();
		}

		private ICidade ObtenhaObjetosEstadoPaisDaCidade (string estado, string codigoPaisBacen, ICidade cidade)
		{
			cidade.Estado = GetMapeadorEstado ().ObtenhaEstado (estado);
			cidade.Estado.Pais.CodigoPaisBacen = codigoPaisBacen;
			return cidade;
		}

        /// <summary>
        /// The long key is formatted straight into the SQL, so it needs no escaping. The result is
        /// null when no row matches or when mapping throws.
        /// </summary>
        public ICidade ObtenhaCidade(long codigo)
        {
            string select = "SELECT * FROM cadastro_cidades WHERE codigo = " + codigo.ToString();
            using(var cursor = ObtenhaComando(select).ObtenhaCursor())
            {
                try
                {
                    if (cursor.Proximo())
                        return ObtenhaBMOCidade(cursor);
                }
                catch (Exception){}
            }

            return null;
        }

        /// <summary>
        /// Reads the cursor's current row, so the caller must already have advanced the cursor with
        /// Proximo. State and country come back only as codes set on the Estado and Pais objects
        /// that CrieCidade supplies, not as full records.
        /// </summary>
        private ICidade ObtenhaBMOCidade(JalteTia.Persistencia.Interfaces.ICursor dr)
        {
            ICidade cidade = CriadorConceitosPessoa.CrieCidade();
            cidade.Codigo = dr.ObtenhaLongo("codigo");
            cidade.CodigoMunicipioIbge = dr.ObtenhaString("codigo_municipio");
            cidade.Nome = dr.ObtenhaString("cidade");
            cidade.CodigoMunicipioSetec = dr.ObtenhaString("codigo_municipio_setec");
			cidade.Estado.Sigla = dr.ObtenhaString ("estado");
			cidade.Estado.Pais.CodigoPaisBacen = dr.ObtenhaString ("codigo_pais");
            return cidade;
        }

        /// <summary>
        /// Writes only codigo_municipio_setec, and stamps data_alteracao with the current date as
        /// eight digits in yyyyMMdd form. The row is chosen by cidade.Codigo.
        /// </summary>
        public void Atualize(ICidade cidade)
        {

            StringBuilder update = new StringBuilder();
            update.Append("UPDATE cadastro_cidades SET ");
            update.Append("codigo_municipio_setec = '" + EscapeTexto(cidade.CodigoMunicipioSetec) + "', ");
            update.Append("data_alteracao = '" + DateTime.Now.ToString("yyyyMMdd") + "' ");
            update.Append("WHERE codigo = " + cidade.Codigo.ToString());
            ObtenhaComando(update.ToString()).Execute();
        }

        /// <summary>
        /// Assigns the next key before building the statement and returns the same object with that
        /// key set. codigo_pais is appended without quotes, so CodigoPaisBacen must hold numeric
        /// text. data_cadastro gets the current date as yyyyMMdd.
        /// </summary>
        public ICidade Insira(ICidade cidade)
        {
            StringBuilder insert = new StringBuilder();
            cidade.Codigo = ObtenhaProximoCodigoCidade();
            insert.Append("INSERT INTO cadastro_cidades (codigo,cidade,estado,data_cadastro,codigo_pais,codigo_municipio_setec) ");
            insert.Append("VALUES(");
            insert.Append(cidade.Codigo.ToString() + ",");
            insert.Append("'" + EscapeTexto(cidade.Nome) + "',");
			insert.Append("'" + EscapeTexto(cidade.Estado.Sigla) + "',");
            insert.Append("'" + DateTime.Now.ToString("yyyyMMdd") + "',");
			insert.Append(cidade.Estado.Pais.CodigoPaisBacen  + ",");
			insert.Append("'" + EscapeTexto(cidade.CodigoMunicipioSetec) + "')");
            ObtenhaComando(insert.ToString()).Execute(999999999);
            return cidade;
        }

        /// <summary>
        /// The next key is the current maximum plus one, so a highest codigo of 5120 yields 5121.
        /// The value is read through the column name MAX given to the unaliased aggregate. 1 is
        /// returned only when the query yields no row at all.
        /// </summary>
        private long ObtenhaProximoCodigoCidade()
        {
            string select = "SELECT MAX(codigo) FROM cadastro_cidades";
            using (var cursor = ObtenhaComando(select).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaLongo("MAX") + 1;
                }
            }

            return 1;
        }
        #endregion
    }
}
