/*
 * Holds the credential and host data, and hands authorization and logout to strategies fetched
 * from the creators on each call. Construction records the request's host address and name when an
 * HTTP context exists. Serialization writes and reads five named fields. SerializadorPrincipal is
 * a single shared serializer for IPrincipal bound to the file principal.osl.
 */
using System;
using System.Text;
using JalteTia.Seguranca.Criadores;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Seguranca.Autorizacao;
using JalteTia.Excecoes.Seguranca;
using System.Runtime.Serialization;
using JalteTia.Serializacao;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;
using System.Xml.Serialization;

namespace JalteTia.Seguranca.Contexto
{
    [Serializable]
    public class Principal : IPrincipal, ISerializable
	{   
        private ICredencial _credencial;
        private String _enderecoHost;
        private String _nomeHost;
        private String _funcaoEmExecucao;
        /// <summary>
        /// Initialized to SessaoPrincipal.Instancia for every constructor, including the
        /// deserializing one. Deserialization then overwrites it with the stored value.
        /// </summary>
        private SessaoPrincipal _sessao = SessaoPrincipal.Instancia;

        public Principal() {
            if (HttpContext.Current != null)
            {
                EnderecoHost = HttpContext.Current.Request.UserHostAddress;
                NomeHost = HttpContext.Current.Request.UserHostName;
            }
        }

		/// <summary>
		/// A null credential throws ApplicationException. Only the parameterless constructor leaves
		/// the credential null, which EstaAutenticado reports as not authenticated.
		/// </summary>
		public Principal(ICredencial credencial):this()
		{
			if (credencial == null)
				throw new ApplicationException("Usuario não pode ser nulo");

            _credencial = credencial;
		}

        public SessaoPrincipal Sessao {
            get { return _sessao; }
        }

        public ICredencial Credencial {
            get { return _credencial; }
            set { _credencial = value; }
        }

        internal String FuncaoEmExecucao {
            get { return _funcaoEmExecucao; }
            set { _funcaoEmExecucao = value; }
        }

        /// <summary>
        /// Nothing is cached: each authorization method calls CriadorAutorizacao.CrieEstrategia
        /// again.
        /// </summary>
        private IEstrategiaAutorizacao CrieEstrategiaAutorizacao() {
            return CriadorAutorizacao.CrieEstrategia();
        }

        private IEstrategiaAutenticacao CrieEstrategiaAutenticacao() {
            return CriadorAutenticacao.CrieEstrategia();
        }

        /// <summary>
        /// Throws AutenticacaoException instead of returning false when there is no credential. The
        /// other strategy calls pass Credencial on even if it is null.
        /// </summary>
        public bool EstaAutorizado(String diretiva) {
            if (!this.EstaAutenticado()) throw new AutenticacaoException();
            return CrieEstrategiaAutorizacao().EstaAutorizado(Credencial, diretiva);
        }

        public bool EstaAutenticado() {
			return (this.Credencial != null);
        }

        public bool ExigeConfirmacaoSenha(String diretiva) {
            return CrieEstrategiaAutorizacao().ExigeConfirmacaoSenha(Credencial, diretiva);
        }

        public RespostaAutorizacao ConfirmeSenha(String senha) {
            return CrieEstrategiaAutorizacao().ConfirmeSenha(Credencial, senha);
        }

        /// <summary>
        /// FuncaoEmExecucao stays null until set from within the assembly or restored by
        /// deserialization, and is passed on as it is.
        /// </summary>
        public IMapaVisibilidade ObtenhaVisibilidade() {
            return CrieEstrategiaAutorizacao().ObtenhaVisibilidade(Credencial, FuncaoEmExecucao);
        }

        public void FinalizaSessao() {
            CrieEstrategiaAutenticacao().FinalizaSessao(Credencial);
        }

        public String EnderecoHost {
            get { return _enderecoHost; }
            set { _enderecoHost = value; }
        }

        public String NomeHost {
            get { return _nomeHost; }
            set { _nomeHost = value; }
        }

        /// <summary>
        /// Keys must match GetObjectData exactly. A missing key makes GetValue or GetString throw
        /// SerializationException.
        /// </summary>
        protected Principal(SerializationInfo info, StreamingContext context) {
            _credencial = (ICredencial)info.GetValue("Credencial", typeof(ICredencial));
            _enderecoHost = info.GetString("EnderecoHost");
            _funcaoEmExecucao = info.GetString("FuncaoEmExecucao");
            _nomeHost = info.GetString("NomeHost");
            _sessao = (SessaoPrincipal)info.GetValue("SessaoPrincipal", typeof(SessaoPrincipal));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("Credencial", _credencial);
            info.AddValue("EnderecoHost", _enderecoHost);
            info.AddValue("FuncaoEmExecucao", _funcaoEmExecucao);
            info.AddValue("NomeHost", _nomeHost);
            info.AddValue("SessaoPrincipal", _sessao);
        }
    }

    /// <summary>
    /// The private constructor and static field give one instance per application domain. The
    /// constructor sets the inherited _arquivo to principal.osl.
    /// </summary>
    class SerializadorPrincipal : SerizadorAbstrato<IPrincipal> {

        private static SerializadorPrincipal _instancia = new SerializadorPrincipal();

        private SerializadorPrincipal() {
            _arquivo = "principal.osl";
        }

        public static SerializadorPrincipal Instancia {
            get { return _instancia; }
        }
    }
}
