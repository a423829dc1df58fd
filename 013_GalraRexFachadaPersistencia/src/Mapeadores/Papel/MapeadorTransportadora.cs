/*
 * Reads carriers from the transportadora table for the session's company and returns
 * ITransportadora objects with code, name and trade name. ObtenhaTransportadoras chooses one of
 * several LIKE builders by filter, or the full list, and ObtenhaTransportadora looks up one code.
 * Each builder appends AND conditions and an ORDER BY to ConsultaBase's SELECT ... WHERE empresa =
 * .... The cursor is read row by row and disposed in finally.
 */
using System;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using System.Text;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
    /// <summary>
    /// Builds on MapeadorAbstrato rather than MapeadorCRUD, and this class defines only read
    /// operations. iniciar is overridden with an empty body.
    /// </summary>
    public class MapeadorTransportadora : MapeadorAbstrato, IMapeadorTransportadora
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// An empty or whitespace-only valor, or a filter with no branch, lists all carriers. A
        /// null valor throws at Trim. The untrimmed value goes into the pattern.
        /// </summary>
        public IList<ITransportadora> ObtenhaTransportadoras(string valor, EFiltrosPesquisa filtro)
        {
            string comando = null;

            if (string.IsNullOrEmpty(valor.Trim()))
            {
                comando = MontaConsultaTodos();
            }
            else if (filtro.Equals(EFiltrosPesquisa.Nome))
            {
                comando = MontaConsultaPorNome(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.NomeFantasia))
            {
                comando = MontaConsultaPorNomeFantasia(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.CNPJ))
            {
                // The CNPJ filter searches the cgc column.
                comando = MontaConsultaPorCNPJ(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.InscricaoEstadual))
            {
                comando = MontaConsultaPorInscricaoEstadual(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.Cidade))
            {
                comando = MontaConsultaPorCidade(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.UF))
            {
                comando = MontaConsultaPorUF(valor);
            }
            else
            {
                comando = MontaConsultaTodos();
            }

            // Whatever the filter, rows carry codigo, nome and fantasia, the columns ConsultaBase
            // selects. Filters may test other columns, such as uf or cgc, without selecting them.
            ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500);
            IList<ITransportadora> transportadoras = new List<ITransportadora>();
            ITransportadora transportadora = null;

            try
            {
                while (cursor.Proximo())
                {
                    transportadora = CriadorTransportadora.Crie();
                    transportadora.Codigo = cursor.ObtenhaInteiro("codigo");
                    transportadora.Nome = cursor.ObtenhaString("nome");
                    transportadora.NomeFantasia = cursor.ObtenhaString("fantasia");
                    transportadoras.Add(transportadora);
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Dispose();
                }
            }

            return transportadoras;
        }

        /// <summary>
        /// Returns the first row of the code lookup, or null. The return inside try still runs
        /// finally, so the cursor is disposed first.
        /// </summary>
        public ITransportadora ObtenhaTransportadora(long codigo)
        {
            string comando = MontaConsultaPorCodigo(codigo);
            ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500);
            ITransportadora transportadora = null;

            try
            {
                if (cursor.Proximo())
                {
                    transportadora = CriadorTransportadora.Crie();
                    transportadora.Codigo = cursor.ObtenhaInteiro("codigo");
                    transportadora.Nome = cursor.ObtenhaString("nome");
                    transportadora.NomeFantasia = cursor.ObtenhaString("fantasia");
                    return transportadora;
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }

            return transportadora;
        }

        private string ConsultaBase()
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" SELECT codigo, nome, fantasia ");
            consultaBase.Append(" FROM transportadora ");
            consultaBase.Append(string.Format(" WHERE empresa = {0} ", JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo));

            return consultaBase.ToString();
        }
        /// <summary>
        /// Takes a long, so the code is written into the SQL as digits with no parsing step.
        /// </summary>
        private string MontaConsultaPorCodigo(long valor)
        {
            StringBuilder consultaPorCodigo = new StringBuilder();
            consultaPorCodigo.Append(string.Format(" AND codigo = {0}", valor));
            consultaPorCodigo.Append(" ORDER BY codigo ");

            return ConsultaBase() + consultaPorCodigo;
        }

        /// <summary>
        /// UF is matched with LIKE and wildcards on both sides, not with equality: "S" matches SP,
        /// SC, RS and any other stored value containing S.
        /// </summary>
        private string MontaConsultaPorUF(string valor)
        {
            StringBuilder consultaPorUF = new StringBuilder();
            consultaPorUF.Append(string.Format(" AND UPPER(uf) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorUF.Append(" ORDER BY uf ");

            return ConsultaBase() + consultaPorUF;
        }

        private string MontaConsultaPorCidade(string valor)
        {
            StringBuilder consultaPorCidade = new StringBuilder();
            consultaPorCidade.Append(string.Format(" AND UPPER(cidade) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorCidade.Append(" ORDER BY cidade ");

            return ConsultaBase() + consultaPorCidade;
        }

        /// <summary>
        /// Each single quote in the value is doubled and the text upper-cased before being matched
        /// anywhere in inscricao_estadual.
        /// </summary>
        private string MontaConsultaPorInscricaoEstadual(string valor)
        {
            StringBuilder consultaPorIncricaoEstadual = new StringBuilder();
            consultaPorIncricaoEstadual.Append(string.Format(" AND UPPER(inscricao_estadual) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorIncricaoEstadual.Append(" ORDER BY inscricao_estadual ");

            return ConsultaBase() + consultaPorIncricaoEstadual;
        }

        private string MontaConsultaPorCNPJ(string valor)
        {
            StringBuilder consultaPorCNPJ = new StringBuilder();
            consultaPorCNPJ.Append(string.Format(" AND UPPER(cgc) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorCNPJ.Append(" ORDER BY cgc ");

            return ConsultaBase() + consultaPorCNPJ;
        }

        private string MontaConsultaPorNomeFantasia(string valor)
        {
            StringBuilder consultaPorNomeFantasia = new StringBuilder();
            consultaPorNomeFantasia.Append(string.Format(" AND UPPER(fantasia) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorNomeFantasia.Append(" ORDER BY fantasia ");

            return ConsultaBase() + consultaPorNomeFantasia;
        }

        private string MontaConsultaPorNome(string valor)
        {
            StringBuilder consultaPorNome = new StringBuilder();
            consultaPorNome.Append(string.Format(" AND UPPER(nome) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorNome.Append(" ORDER BY nome ");

            return ConsultaBase() + consultaPorNome;
        }

        /// <summary>
        /// No condition beyond the company; the rows are ordered by code.
        /// </summary>
        private string MontaConsultaTodos()
        {
            string consultaTodos = " ORDER BY codigo ";

            return ConsultaBase() + consultaTodos;
        }
    }
}
