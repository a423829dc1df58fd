/*
 * Reads billing forms from forma_faturamento in two shapes. Searches return a light grid row with
 * code and description. Single lookups return a full IFormaFaturamento whose tax properties come
 * from a separate property mapper, optionally narrowed to one state, and these lookups share one
 * cursor helper and return null when no row matches. The class also derives from
 * MapeadorCRUD<FormaFaturamento>: the constructor sets the table and key column, and
 * PreencherDominioProblema maps a row into the concrete domain class. Search text is turned into
 * SQL through number-or-quoted-string helpers like those in MapeadorVendedor.
 */
using GalraRex.DominioProblema.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tributacao
{
    public class MapeadorFormaFaturamento : MapeadorCRUD<FormaFaturamento>, IMapeadorFormaFaturamento
    {
        /// <summary>
        /// Sets the table name and key column held by the MapeadorCRUD base.
        /// </summary>
        public MapeadorFormaFaturamento()
        {
            this.Tabela = "forma_faturamento";
            this.CampoIdentificador = "codigo";
        }

        /// <summary>
        /// The caller gets an open cursor and must dispose it; the callers here dispose it
        /// with a using block.
        /// </summary>
        private ICursor ObtenhaCursorBuscaFormaFaturamento(long codigo)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT codigo, descricao FROM forma_faturamento WHERE codigo = " + codigo);

            return this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
        }

        public IFormaFaturamento ObtenhaFormaFaturamento(long codigo)
        {
            // Returning from inside the using block still disposes the cursor; with no row the
            // method falls through to null.
            using (ICursor cursor = this.ObtenhaCursorBuscaFormaFaturamento(codigo))
            {
                if(cursor.Proximo())
                    return this.ObtenhaBMOFormaFaturamento(cursor);
            }
            
            return null;
        }

        public IList<IFormaFaturamentoGrade> ObtenhaFormasDeFaturamento(string valor, EFiltrosPesquisa tipoFiltro)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao FROM forma_faturamento WHERE ");
            // Codigo compares the key exactly, while Descricao does a contains match with %
            // wildcards on both sides.
            if(tipoFiltro.Equals(EFiltrosPesquisa.Codigo))
            {
                sql.Append("codigo = " + ObtenhaLiteralCodigo(valor));
            }
            else if(tipoFiltro.Equals(EFiltrosPesquisa.Descricao))
            {
                sql.Append("descricao LIKE '%" + EscapeTexto(valor) + "%'");
            }
            List<IFormaFaturamentoGrade> formasFaturamento = new List<IFormaFaturamentoGrade>();
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    // Search results use the grid shape, so no tax properties are loaded for each
                    // row.
                    formasFaturamento.Add(this.ObtenhaBMOFormaFaturamentoGrade(cursor));
                }
            }

            return formasFaturamento;
        }

        /// <summary>
        /// Same lookup as ObtenhaFormaFaturamento, but the state code is passed on so the tax
        /// properties come from the state-specific query.
        /// </summary>
        public IFormaFaturamento ObtenhaFormaFaturamentoComPropriedadesDoEstado(long codigo, string uf)
        {
            using (ICursor cursor = this.ObtenhaCursorBuscaFormaFaturamento(codigo))
            {
                if (cursor.Proximo())
                    return this.ObtenhaBMOFormaFaturamento(cursor, uf);
            }
            
            return null;
        }

        private IFormaFaturamentoGrade ObtenhaBMOFormaFaturamentoGrade(ICursor dr)
        {
            IFormaFaturamentoGrade formaFaturamento = CriadorConceitosTributacao.CrieFormaFaturamentoGrade();
            
            formaFaturamento.Codigo = dr.ObtenhaLongo("codigo");
            
            formaFaturamento.Descricao = dr.ObtenhaString("descricao");
            
            return formaFaturamento;
        }
        
        private IFormaFaturamento ObtenhaBMOFormaFaturamento(ICursor dr, string uf = "")
        {
            IFormaFaturamento formaFaturamento = CriadorConceitosTributacao.CrieFormaFaturamento();
            
            formaFaturamento.Codigo = dr.ObtenhaLongo("codigo");
            
            formaFaturamento.Nome = dr.ObtenhaString("descricao");
            
            
            // The optional uf defaults to an empty string; null or empty picks the overload
            // without a state, and any other value picks the state overload.
            if (string.IsNullOrEmpty(uf))
            {
                // The property mapper runs its own query while this cursor is still open, because
                // mapping happens inside the caller's using block.
                formaFaturamento.PropriedadesTributacao = this.GetMapeadorPropriedadeTributacao().ObtenhaPropriedadesTributacaoDaFormaFaturamento(dr.ObtenhaLongo("codigo"));
            }
            else
            {
                formaFaturamento.PropriedadesTributacao = this.GetMapeadorPropriedadeTributacao().ObtenhaPropriedadesTributacaoDaFormaFaturamento(dr.ObtenhaLongo("codigo"), uf);
            }

            return formaFaturamento;
        }

        protected override void iniciar()
        {
            //Dummy
        }

        private IMapeadorPropriedadeTributacao GetMapeadorPropriedadeTributacao()
        {
            // No mapper is kept in a field; one is requested from the creator each time properties
            // are loaded.
            return CriadorMapeadorConceitosTributacao.CrieMapeadorPropriedadeTributacao();
        }

        /// <summary>
        /// Used by the CRUD base; it fills only code and name, reads codigo as an int rather than a
        /// long, and loads no tax properties.
        /// </summary>
        protected override FormaFaturamento PreencherDominioProblema(ICursor cursor)
        {
            FormaFaturamento formaFaturamento = new FormaFaturamento();
            formaFaturamento.Codigo = cursor.ObtenhaInteiro("codigo");
            formaFaturamento.Nome = cursor.ObtenhaString("descricao");
            return formaFaturamento;
        }

        private static string ObtenhaLiteralCodigo(string valor)
        {
            long numero;
            // For example "7" gives 7 and "x'y" gives 'x''y'; null fails TryParse and, after
            // EscapeTexto, becomes ''.
            if (long.TryParse(valor, out numero))
                return numero.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return "'" + EscapeTexto(valor) + "'";
        }

        private static string EscapeTexto(string valor)
        {
            // Doubling each single quote keeps the text inside its SQL string literal; null
            // becomes empty.
            return valor == null ? string.Empty : valor.Replace("'", "''");
        }
    }
}
