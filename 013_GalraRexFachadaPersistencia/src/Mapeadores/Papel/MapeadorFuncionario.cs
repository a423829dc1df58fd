/*
 * Reads employees from the funcionario table for the session's company and returns IFuncionario
 * objects holding code, name and cargo. ObtenhaFuncionarios picks a builder by filter, and
 * ObtenhaFuncionario looks up one code. Most builders append AND clauses and an ORDER BY to
 * ConsultaBase's SELECT ... WHERE empresa = ...; the city search writes its own joined query. Rows
 * are read from a cursor that is disposed in finally. Two further builders add a
 * codigo_coordenador condition taken from the current principal's credential.
 */
using System;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.DominioProblema.Papel;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System.Text;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.DominioProblema;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
    public class MapeadorFuncionario : MapeadorCRUD<Funcionario>, IMapeadorFuncionario
    {
        public MapeadorFuncionario()
            : base()
        {
            Tabela = "funcionario";
            CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Returns a Retorno built from false and an empty message, and Editar does the same.
        /// Neither writes a row.
        /// </summary>
        public override Retorno Criar(Funcionario objeto)
        {
            return new Retorno(false, "");
        }

        public override Retorno Editar(Funcionario objeto)
        {
            return new Retorno(false, "");
        }

        /// <summary>
        /// Base-class hook that builds a concrete Funcionario from the current row. It fills Cargo
        /// from the categoria column.
        /// </summary>
        protected override Funcionario PreencherDominioProblema(ICursor cursor)
        {
            Funcionario funcionario = new Funcionario();
            funcionario.Codigo = cursor.ObtenhaLongo("codigo");
            funcionario.Nome = cursor.ObtenhaString("nome");
            funcionario.Cargo = cursor.ObtenhaString("categoria");
            return funcionario;
        }

        /// <summary>
        /// An empty or whitespace-only valor lists all employees, and a null valor throws at Trim.
        /// Filters other than Nome, Cargo and Cidade also list all. Every branch selects codigo,
        /// nome and cargo, which the loop below reads.
        /// </summary>
        public IList<IFuncionario> ObtenhaFuncionarios(string valor, EFiltrosPesquisa filtro)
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
            else if (filtro.Equals(EFiltrosPesquisa.Cargo))
            {
                comando = MontaConsultaPorCargo(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.Cidade))
            {
                // The city is stored in cadastro_cidades, so this filter uses a query joined on
                // codigo_cidade instead of ConsultaBase.
                comando = MontaConsultaPorCidade(valor);
            }
            else
            {
                comando = MontaConsultaTodos();
            }

            // The cursor is disposed in finally even if reading a row throws.
            ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500);
            IList<IFuncionario> funcionarios = new List<IFuncionario>();
            IFuncionario funcionario = null;

            try
            {
                while (cursor.Proximo())
                {
                    funcionario = CriadorFuncionario.Crie();
                    funcionario.Codigo = cursor.ObtenhaInteiro("codigo");
                    funcionario.Nome = cursor.ObtenhaString("nome");
                    funcionario.Cargo = cursor.ObtenhaString("cargo");
                    funcionarios.Add(funcionario);
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Dispose();
                }
            }

            return funcionarios;
        }

        /// <summary>
        /// Returns the first matching row, or null when none matches. The return inside try still
        /// runs finally, so the cursor is disposed before the caller receives the object.
        /// </summary>
        public IFuncionario ObtenhaFuncionario(long codigo)
        {
            string comando = MontaConsultaPorCodigo(codigo);
            ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500);
            IFuncionario funcionario = null;

            try
            {
                if (cursor.Proximo())
                {
                    funcionario = CriadorFuncionario.Crie();
                    funcionario.Codigo = cursor.ObtenhaInteiro("codigo");
                    funcionario.Nome = cursor.ObtenhaString("nome");
                    funcionario.Cargo = cursor.ObtenhaString("cargo");
                    return funcionario;
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }
            return funcionario;
        }

        private string ConsultaBase()
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" SELECT codigo, nome, cargo ");
            consultaBase.Append(" FROM funcionario ");
            consultaBase.Append(string.Format(" WHERE empresa = {0} ", JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo));

            return consultaBase.ToString();
        }

        private string MontaConsultaPorCodigo(long codigo)
        {
            StringBuilder consultaPorCodigo = new StringBuilder();
            consultaPorCodigo.Append(string.Format(" AND codigo = {0}", codigo));
            consultaPorCodigo.Append(" ORDER BY codigo ");

            // Concatenating a string with the StringBuilder calls its ToString. The result is the
            // base query, then the AND clause, then the ORDER BY.
            return ConsultaBase() + consultaPorCodigo;
        }

        /// <summary>
        /// Same lookup as MontaConsultaPorCodigo, but also limited to rows whose codigo_coordenador
        /// equals the Codigo of the current principal's credential.
        /// </summary>
        private string MontaConsultaPorCodigoVendedor(long codigo)
        {
            ICredencial credencial = ContextoPrincipal.Principal.Credencial;
            StringBuilder consultaPorCodigo = new StringBuilder();
            consultaPorCodigo.Append(string.Format(" AND codigo = {0}", codigo));
            consultaPorCodigo.Append(string.Format(" AND codigo_coordenador = {0}", credencial.Codigo));
            consultaPorCodigo.Append(" ORDER BY codigo ");

            return ConsultaBase() + consultaPorCodigo;
        }

        private string MontaConsultaTodos()
        {
            StringBuilder consultaTodos = new StringBuilder();
            consultaTodos.Append(" ORDER BY codigo ");

            return ConsultaBase() + consultaTodos;
        }

        private string MontaConsultaPorNome(string valor)
        {
            StringBuilder consultaPorNome = new StringBuilder();
            // The value is upper-cased and each single quote doubled, then matched anywhere in the
            // upper-cased nome.
            consultaPorNome.Append(string.Format(" AND UPPER(nome) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorNome.Append(" ORDER BY nome ");

            return ConsultaBase() + consultaPorNome;
        }

        /// <summary>
        /// Name search like MontaConsultaPorNome, further limited to rows coordinated by the
        /// current credential's Codigo.
        /// </summary>
        private string MontaConsultaPorNomeTelevendas(string valor)
        {
            ICredencial credencial = ContextoPrincipal.Principal.Credencial;
            StringBuilder consultaPorNome = new StringBuilder();
            consultaPorNome.Append(string.Format(" AND UPPER(nome) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorNome.Append(string.Format(" AND codigo_coordenador = {0}", credencial.Codigo));
            consultaPorNome.Append(" ORDER BY nome ");

            return ConsultaBase() + consultaPorNome;
        }

        private string MontaConsultaPorCargo(string valor)
        {
            StringBuilder consultaPorCargo = new StringBuilder();
            consultaPorCargo.Append(string.Format(" AND UPPER(cargo) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorCargo.Append(" ORDER BY cargo ");

            return ConsultaBase() + consultaPorCargo;
        }

        /// <summary>
        /// Builds the whole query itself, with alias F for funcionario and C for cadastro_cidades.
        /// The company filter applies to F.empresa and the text match to C.cidade. Because of the
        /// INNER JOIN, employees with no matching city row are left out.
        /// </summary>
        private string MontaConsultaPorCidade(string valor)
        {
            StringBuilder consultaPorCidade = new StringBuilder();
            consultaPorCidade.Append             (" SELECT F.codigo, F.nome, F.cargo ");
            consultaPorCidade.Append             (" FROM funcionario F ");
            consultaPorCidade.Append             (" INNER JOIN cadastro_cidades C ");
            consultaPorCidade.Append             (" ON F.codigo_cidade = C.codigo ");
            consultaPorCidade.Append(string.Format(" WHERE F.empresa = {0} ", JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo));
            consultaPorCidade.Append(string.Format(" AND UPPER(C.cidade) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''"))); 
            consultaPorCidade.Append             (" ORDER BY C.cidade ");

            return consultaPorCidade.ToString();
        }
    }
}
