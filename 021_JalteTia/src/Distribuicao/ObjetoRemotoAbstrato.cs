/*
 * Base for objects reached over remoting that tie themselves to the current session's module
 * context. The constructor fetches that context and prepares its database connection unless
 * starting disconnected, LimparContextoConexao closes its connections, and the finalizer tears the
 * context down.
 */
using System;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Integracao.Contexto;
using JalteTia.Persistencia.ConexaoBancoDados;


namespace JalteTia.Distribuicao
{
    public abstract class ObjetoRemotoAbstrato : MarshalByRefObject
    {
        #region Atributos

        private ContextoModulo _modulo;
        private IControladorAbstratoApresentacao _proxyControlador;
        /// <summary>
        /// Static, so the instance property IniciarDesconectado reads and writes one value shared
        /// by every instance of every subclass. It must be set before a constructor runs for that
        /// constructor to skip connection setup.
        /// </summary>
        protected static bool _iniciarDesconectado = false;

        #endregion

        public ObjetoRemotoAbstrato()
        {
            _modulo = GerenteContexto.Instancia.ObtenhaContextoModuloSessao();
            if (!IniciarDesconectado)
                GerenteConexao.PrepareContextoConexao(_modulo);
        }

        #region Propriedades
        protected bool IniciarDesconectado
        {
            get { return _iniciarDesconectado; }
            set { _iniciarDesconectado = value; }
        }

        public IControladorAbstratoApresentacao ProxyControlador
        {
            get { return _proxyControlador; }
            set { _proxyControlador = value; }
        }
        #endregion
        #region Métodos Privados
        internal void LimparContextoConexao()
        {
            GerenteConexao.FecharConexoes(_modulo);
        }
        #endregion
        #region Destrutor
        ~ObjetoRemotoAbstrato()
        {
            GerenteConexao.DesmonteContextoConexao(_modulo);
        }
        #endregion
    }
}
