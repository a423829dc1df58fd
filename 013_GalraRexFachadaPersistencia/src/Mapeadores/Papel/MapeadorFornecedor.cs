/*
 * Reads suppliers from the fornecedor table for the company held in the session item
 * "EmpresaLogada" and turns the rows into IFornecedor objects. The filtered search picks one SQL
 * builder by filter. Each builder appends an AND clause and an ORDER BY to ConsultaBase's SELECT
 * ... WHERE empresa = ..., runs the text through ObtenhaComando, walks the cursor and disposes it
 * in finally. Full rows are mapped by ObtenhaFornecedorDaPosicaoAtual, which also asks the
 * plan-of-accounts and payment-method mappers for related objects. The name-only search maps three
 * columns with MapeieDadosBasicos, and one more lookup finds the suppliers of products in a set of
 * orders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.DominioProblema.Papel;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Utilitarios;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tesouraria;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
    public class MapeadorFornecedor : MapeadorCRUD<Fornecedor>, IMapeadorFornecedor
    {
        public MapeadorFornecedor()
            : base()
        {
            // Stores the table and key column on the base class. The query builders in this class
            // write fornecedor and codigo directly and do not read these values.
            Tabela = "fornecedor";
            CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Returns a Retorno built from false and an empty message. The method body writes nothing.
        /// Editar below does the same.
        /// </summary>
        public override Retorno Criar(Fornecedor objeto)
        {
            return new Retorno(false, "");
        }

        public override Retorno Editar(Fornecedor objeto)
        {
            return new Retorno(false, "");
        }

        /// <summary>
        /// Base-class hook that fills a concrete Fornecedor from codigo, nome_fantasia and
        /// razao_social only. It reads codigo as a long, while the IFornecedor mappers below read
        /// it with ObtenhaInteiro.
        /// </summary>
        protected override Fornecedor PreencherDominioProblema(ICursor cursor)
        {
            Fornecedor fornecedor = new Fornecedor();
            fornecedor.Codigo = cursor.ObtenhaLongo("codigo");
            fornecedor.NomeFantasia = cursor.ObtenhaString("nome_fantasia");
            fornecedor.RazaoSocial = cursor.ObtenhaString("razao_social");
            return fornecedor;
        }

        /// <summary>
        /// valor is trimmed only for the emptiness test. A null valor throws NullReferenceException
        /// at Trim. Blank or whitespace-only text lists all suppliers, and so does a filter with no
        /// branch below. The untrimmed valor goes into the pattern, so " abc" searches for a
        /// leading space.
        /// </summary>
        public IList<IFornecedor> ObtenhaFornecedores(string valor, EFiltrosPesquisa filtro)
        {
            string comando = null;

            if (string.IsNullOrEmpty(valor.Trim()))
            {
                comando = MontaConsultaTodos();
            }
            else if (filtro.Equals(EFiltrosPesquisa.RazaoSocial))
            {
                comando = MontaConsultaPorRazaoSocial(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.NomeFantasia))
            {
                comando = MontaConsultaPorNomeFantasia(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.Codigo))
            {
                // The code filter goes through TryParse in MontaConsultaPorCodigo. Text that is
                // not a whole number, such as "12a", becomes 0, and the query asks for codigo = 0.
                comando = MontaConsultaPorCodigo(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.CpfCnpj))
            {
                comando = MontaConsultaPorCpfCnpj(valor);
            }
            else
            {
                comando = MontaConsultaTodos();
            }

            // Rows are mapped with ObtenhaFornecedorDaPosicaoAtual, so each result carries
            // address, contact, account and payment method as well as the names.
            ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500);
            IList<IFornecedor> fornecedores = new List<IFornecedor>();
            IFornecedor fornecedor = null;

            // The finally block disposes the cursor even when mapping a row throws, including a
            // failure inside the related mappers.
            try
            {
                while (cursor.Proximo())
                {
                    fornecedor = ObtenhaFornecedorDaPosicaoAtual(cursor);
                    fornecedores.Add(fornecedor);
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Dispose();
                }
            }

            return fornecedores;
        }
        /// <summary>
        /// Faz o mapeamento dos dados basicos do Fornecedor, eh usado nas consultas que nao carregam referencias.
        /// </summary>
        /// <param name="cursor">cursor</param>
        /// <returns>IFornecedor</returns>
        private IFornecedor MapeieDadosBasicos(ICursor cursor)
        {
            // Limited to codigo, razao_social and nome_fantasia because the name-only query that
            // uses this method selects just those three columns.
            IFornecedor fornecedor = CriadorFornecedor.Crie();
            fornecedor.Codigo = cursor.ObtenhaInteiro("codigo");
            fornecedor.RazaoSocial = cursor.ObtenhaString("razao_social");
            fornecedor.NomeFantasia = cursor.ObtenhaString("nome_fantasia");
            return fornecedor;
        }

        /// <summary>
        /// Maps every column that ConsultaBase and the order query select, so the cursor must come
        /// from one of those queries. The cgc column fills CpfCnpj.
        /// </summary>
        private IFornecedor ObtenhaFornecedorDaPosicaoAtual(ICursor cursor)
        {
            IFornecedor fornecedor = CriadorFornecedor.Crie();
            fornecedor.Codigo = cursor.ObtenhaInteiro("codigo");
            fornecedor.RazaoSocial = cursor.ObtenhaString("razao_social");
            fornecedor.NomeFantasia = cursor.ObtenhaString("nome_fantasia");
            fornecedor.CpfCnpj = cursor.ObtenhaString("cgc");
            fornecedor.Endereco = cursor.ObtenhaString("endereco");
            fornecedor.Bairro = cursor.ObtenhaString("bairro");
            fornecedor.Cidade = cursor.ObtenhaString("cidade");
            fornecedor.Uf = cursor.ObtenhaString("uf");
            fornecedor.Telefone = cursor.ObtenhaString("telefone");
            fornecedor.Email = cursor.ObtenhaString("email");
            fornecedor.Cep = cursor.ObtenhaString("cep");

            // For each row, a new plan-of-accounts mapper and a new payment-method mapper are
            // created and asked for the related object: by the conta_contabil text and by the
            // fk_condicaopagamento number. A list of n suppliers makes 2n such calls.
            fornecedor.ContaContabil = MapeadorPlanoConta().ObtenhaPlanoConta(cursor.ObtenhaString("conta_contabil"));
            fornecedor.FormaPagamentoPreferencial = MapeadorFormaPagamento().ObtenhaFormaPagamento(cursor.ObtenhaLongo("fk_condicaopagamento"));

            return fornecedor;
        }

        /// <summary>
        /// Finds the suppliers linked, through cadastro_caracteristica, to the products in the
        /// items of the given orders. An empty list returns a new empty list before any SQL is
        /// built, so the IN clause never gets an empty value list. A null list throws at Count.
        /// </summary>
        public IList<IFornecedor> ObtenhaFornecedores(IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0)
                return new List<IFornecedor>();

            // The identifiers are collected in list order, and UtilitarioGeral turns them into the
            // text placed inside IN (...).
            IList<long> identificadoresPedido = ObtenhaListaIdentificadoresPedidos(pedidos);

            string valores = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(identificadoresPedido);

            StringBuilder consulta = new StringBuilder(); 
            // Every selected column comes from FRN. DISTINCT therefore collapses the repeated rows
            // of a supplier reached through several items or products into one. The column list
            // matches what ObtenhaFornecedorDaPosicaoAtual reads.
            consulta.Append                   (" SELECT DISTINCT FRN.codigo, FRN.razao_social, FRN.nome_fantasia, FRN.cgc, ");
            consulta.Append                   (" FRN.conta_contabil, FRN.endereco, FRN.bairro, FRN.cidade, FRN.uf, FRN.telefone, ");
            consulta.Append                   (" FRN.cep, FRN.email, FRN.fk_condicaopagamento ");
            consulta.Append                   (" FROM itens_de_pedido ITP ");
            consulta.Append                   (" INNER JOIN produto PRD ");
            consulta.Append                   (" ON ITP.codigo_produto = PRD.codigo ");
            consulta.Append                   (" INNER JOIN cadastro_caracteristica CDC ");
            consulta.Append                   (" ON CDC.codigo_produto = PRD.codigo ");
            consulta.Append                   (" INNER JOIN fornecedor FRN ");
            consulta.Append                   (" ON CDC.codigo_fornecedor = FRN.codigo ");
            // This query has no empresa condition and filters only by order identifier.
            consulta.Append(string.Format(" WHERE ITP.id_pedido IN ({0}) ", valores));
            consulta.Append                   (" ORDER BY FRN.razao_social ");
            
            ICursor cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor(500);
            IList<IFornecedor> fornecedores = new List<IFornecedor>();

            try
            {
                while (cursor.Proximo())
                {
                    IFornecedor fornecedor = ObtenhaFornecedorDaPosicaoAtual(cursor);
                    fornecedores.Add(fornecedor);
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Dispose();
                }
            }

            return fornecedores;
        }

        private IList<long> ObtenhaListaIdentificadoresPedidos(IList<IPedido> pedidos)
        {
            IList<long> listaIdentificadores = new List<long>();

            foreach (IPedido pedido in pedidos)
            {
                listaIdentificadores.Add(pedido.Identificador);
            }

            return listaIdentificadores;
        }

        private IMapeadorPlanoConta MapeadorPlanoConta()
        {
            return CriadorMapeadorPlanoConta.Crie();
        }

        private IMapeadorFormaPagamento MapeadorFormaPagamento()
        {
            return CriadorMapeadoresFormaPagamento.CrieMapeadorFormaPagamento();
        }

        /// <summary>
        /// Returns the first row of the code lookup, or null when the current company has no
        /// supplier with that code.
        /// </summary>
        public IFornecedor ObtenhaFornecedor(long codigo)
        {
            // The long is turned into text and parsed back by MontaConsultaPorCodigo, so it
            // reaches the SQL unchanged.
            string comando = MontaConsultaPorCodigo(codigo.ToString());
            ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500);
            IFornecedor fornecedor = null;

            try
            {
                if (cursor.Proximo())
                {
                    fornecedor = ObtenhaFornecedorDaPosicaoAtual(cursor);
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }

            return fornecedor;
        }

        /// <summary>
        /// Every builder starts from ConsultaBase, whose WHERE empresa clause lets it append
        /// conditions with AND. The ORDER BY must come last.
        /// </summary>
        private string MontaConsultaTodos()
        {
            StringBuilder consultaTodos = new StringBuilder();
            consultaTodos.Append(ConsultaBase());
            consultaTodos.Append(" ORDER BY codigo ");
            return consultaTodos.ToString();
        }

        private string MontaConsultaPorRazaoSocial(string valor)
        {            
            StringBuilder consultaPorDescricao = new StringBuilder();
            consultaPorDescricao.Append(ConsultaBase());
            // Matches the text anywhere in the upper-cased column. The value is upper-cased too,
            // and each single quote is doubled as SQL literals require, so "d'ávila" becomes
            // '%D''ÁVILA%'.
            consultaPorDescricao.Append(string.Format(" AND UPPER(razao_social) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorDescricao.Append(" ORDER BY razao_social ");
            return consultaPorDescricao.ToString();
        }

        private string MontaConsultaPorNomeFantasia(string valor)
        {
            StringBuilder consultaPorDescricao = new StringBuilder();
            consultaPorDescricao.Append(ConsultaBase());
            consultaPorDescricao.Append(string.Format(" AND UPPER(nome_fantasia) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorDescricao.Append(" ORDER BY nome_fantasia ");

            return consultaPorDescricao.ToString();
        }

        private string MontaConsultaPorCodigo(string valor)
        {
            long codigo;
            long.TryParse(valor, out codigo);

            StringBuilder consultaPorDescricao = new StringBuilder();
            consultaPorDescricao.Append(ConsultaBase());
            consultaPorDescricao.Append(string.Format(" AND codigo = {0}", codigo));
            consultaPorDescricao.Append(" ORDER BY codigo ");

            return consultaPorDescricao.ToString();
        }

        private string MontaConsultaPorCpfCnpj(string valor)
        {
            StringBuilder consultaPorDescricao = new StringBuilder();
            consultaPorDescricao.Append(ConsultaBase());
            // cgc is matched as stored text, so punctuation must agree on both sides: "12.345"
            // does not match a stored "12345".
            consultaPorDescricao.Append(string.Format(" AND UPPER(cgc) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            consultaPorDescricao.Append(" ORDER BY cgc ");

            return consultaPorDescricao.ToString();
        }

        private string ConsultaBase()
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append           (" SELECT codigo, razao_social, nome_fantasia, cgc, ");
            consultaBase.Append           (" conta_contabil, endereco, bairro, cidade, uf, telefone, ");
            consultaBase.Append           (" cep, email, fk_condicaopagamento ");
            consultaBase.Append           (" FROM fornecedor ");
            // Reads the company code from the session item "EmpresaLogada" on every call, so the
            // filter follows whichever company the session holds when the query is built.
            consultaBase.Append(string.Format(" WHERE empresa = {0} ", JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo));

            return consultaBase.ToString();
        }
        /// <summary>
        /// Name-only search that returns code, razao_social and nome_fantasia, with no ordering.
        /// Unlike the filtered search, it tests valor with IsNullOrEmpty and no Trim. A null or ""
        /// value lists all suppliers of the company, while "  " becomes LIKE '%  %'.
        /// </summary>
        public IList<IFornecedor> ObtenhaFornecedores(string valor)
        {
            // Template for the filtered case: {0} takes the upper-cased, quote-doubled value and
            // {1} takes the company code. It is used only after the else branch prefixes it with
            // the SELECT.
            string comEntrada = @" where UPPER(nome_fantasia) like '%{0}%' and empresa = {1}";
            if (string.IsNullOrEmpty(valor))
                comEntrada = string.Format(@"select codigo, razao_social, nome_fantasia from fornecedor where empresa = {0} ", JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo);
            else
            {
                comEntrada = string.Format(@"select codigo, razao_social, nome_fantasia from fornecedor " + comEntrada, valor.ToUpper().Replace("'", "''"), JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo);
            }
            ICursor cursor = ObtenhaComando(comEntrada).ObtenhaCursor(500);
            IList<IFornecedor> fornecedores = new List<IFornecedor>();
            try
            {
                while (cursor.Proximo())
                {
                    fornecedores.Add(MapeieDadosBasicos(cursor));
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }
            return fornecedores;
        }
    }
}
