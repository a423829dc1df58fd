using System;
using System.Data.Common;
using System.Text;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Utilitarios;

namespace JalteTia.Persistencia.ConexaoBancoDados
{
    /// <summary>
    /// Define Um gerenciador da sequencia de tratamento de dados de mapeamento.
    /// </summary>
    public abstract class MapeadorAbstrato
    {
        
        private bool _usarLazyLoad;
        private IControladorAbstratoApresentacao _proxyControlador;
        private EnumeradorIniciacaoMapeador _inicarConectado = EnumeradorIniciacaoMapeador.Desconectado;
     
       

        /// <summary>
        /// Per-instance lock: it serialises calls on one mapper, not across mappers that share the
        /// same connection.
        /// </summary>
        object objLock = new object();

        /// <summary>
        /// Construtor.
        /// </summary>
        protected MapeadorAbstrato()
        {
            this.iniciar();
        }

        /// <summary>
        /// Construtor com enum para iniciar já conectado
        /// </summary>
        /// <param name="iniciarConectado"></param>
        public MapeadorAbstrato(EnumeradorIniciacaoMapeador iniciarConectado)
            :this()
        {
            _inicarConectado = iniciarConectado;
        }



        /// <summary>
        /// Propriedade de acesso à Conexão a baise de dados. Solicita uma conexãoao gerente de conexões.
        /// </summary>
        protected DbConnection Connection
        {
            // Asks the manager for a connection on every read, so a null from the manager surfaces
            // here as a NullReferenceException.
            get { return GerenteConexao.ObtenhaConexao().Conectar().Connection; }
        }

        /// <summary>
        /// Preenche um comando a partir de ua query nativa.
        /// </summary>
        /// <param name="query">A Query Nativa propriamente dita.</param>
        /// <returns></returns>
        protected IComando ObtenhaComando(string query)
        {
             lock (objLock)
            {
                return GerenteConexao.ObtenhaConexao().CrieComandoNativo(query);
            }
        }

        /// <summary>
        /// Inicia a Transação.
        /// </summary>
        protected void InicieTransacao()
        {
            lock(objLock)
            {
                GerenteConexao.ObtenhaConexao().InicieTransacao();
            }
            
        }

        /// <summary>
        /// Aceita a transação atual.
        /// </summary>
        protected void AceiteTransacao()
        {
            lock (objLock)
            {
                GerenteConexao.ObtenhaConexao().AceiteTransacao();
            }
            

        }

        /// <summary>
        /// Rejeita a transação atual.
        /// </summary>
        protected void RejeiteTransacao()
        {
            lock (objLock)
            {
               GerenteConexao.ObtenhaConexao().RejeiteTransacao();    
            }
            
        

        }


        /// <summary>
        /// Cria um comando preparado.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        protected IComando ObtenhaComandoPreparado(string query)
        {
            lock (objLock)
            {
                return GerenteConexao.ObtenhaConexao().CrieComando(query);
            }

            
        }


        /// <summary>
        /// Obtém O proximo valor da sequencia informada.
        /// </summary>
        /// <param name="sequencia"></param>
        /// <returns></returns>
        protected long ObtenhaProximoCodigo(string sequencia)
        {

            // The sequence name is inlined with quotes doubled, e.g. a'b becomes 'a''b', since it
            // is part of the SQL text.
            string query = string.Format("SELECT NEXTVAL('{0}') as proxima_sequencia",EscapeTexto(sequencia));

            using (ICursor cursor = ObtenhaComando(query).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proxima_sequencia");
                    
                }
            }

            // Zero is returned when the query yields no row, so callers cannot tell it from a real
            // sequence value of zero.
            return 0;
        }



        public bool UsarLazyLoad
        {
            get { return _usarLazyLoad; }
            set { _usarLazyLoad = value; }
        }

        /// <summary>
        /// Método que inicia os objetos.
        /// </summary>
        protected abstract void iniciar();


        public IControladorAbstratoApresentacao ProxyControlador
        {
            get { return _proxyControlador; }
            set { _proxyControlador = value; }
        }

        /// <summary>
        /// Grava log da senha no banco de dados
        /// </summary>
        /// <param name="logSenha"></param>
        /// <returns></returns>
        public Retorno GravarLogSenha(LogSenha logSenha)
        {
            try
            {
                // A zero user code means the caller did not fill the user, so both code and login
                // come from the session credential.
                if (logSenha.CodigoUsuario == 0)
                {

                    
                        logSenha.CodigoUsuario =  ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo;
                        logSenha.NomeUsuario = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Login;
        

                }

                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO log_senhas(data, hora, codigo_usuario, nome_usuario, historico, tela, observacoes) ");
                sql.Append(" VALUES(");
                // Date and time go to separate columns as text, e.g. 2020-01-31 and 14:05:09; HH
                // gives a 24-hour clock.
                sql.Append("'" + logSenha.DataHora.ToString("yyyy-MM-dd") + "',");
                sql.Append("'" + logSenha.DataHora.ToString("HH:mm:ss") + "', ");
                sql.Append(logSenha.CodigoUsuario.ToString() + ", ");
                sql.Append("'" + EscapeTexto(logSenha.NomeUsuario) + "', ");
                sql.Append("'" + EscapeTexto(logSenha.Historico) + "', ");
                sql.Append("'" + EscapeTexto(logSenha.Processo) + "', ");
                sql.Append("'" + EscapeTexto(logSenha.Observacoes) + "'");
                sql.Append(" )");
                this.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing credential, becomes a false Retorno with the
                // message instead of an exception.
                return new Retorno(false, ex.Message);
            }
        
        }

        private static string EscapeTexto(string valor)
        {
            // Null is kept null, so a null field is appended as empty text between the quotes.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
