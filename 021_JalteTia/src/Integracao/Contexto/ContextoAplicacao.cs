using System;
using System.Collections.Generic;
using JalteTia.DominioProblema.Interfaces;
using JalteTia.DominioProblema.Sistema;
using JalteTia.Distribuicao;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Entidades;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;

namespace JalteTia.Integracao.Contexto
{
    /// <summary>
    /// Responsável por guardar informações do contexto da aplicação
    /// </summary>
    public class ContextoAplicacao
    {
        #region Variaveis locais

        private PropriedadesAplicacao _propriedadesAplicacao;

        private IdentificadorDadosConexao _identificadorConexaoPrincipal;

        private bool _servidorEstaRemoto;

        private bool _ativo;

        private string _identificadorModulo;

        private string _localFisicoModulo;

        /// <summary>
        /// Coleção de identificadores de conexões gerenciadas pelo contexto.
        /// </summary>
        private IList<IdentificadorDadosConexao> _listaIdentificadores =
            new List<IdentificadorDadosConexao>();

        /// <summary>
        /// Propriedade que guarda as variáveis do contexto da aplicação.
        /// </summary>
        private IDictionary<string, object> _variaveisCtx = new Dictionary<string, object>();


        private IDictionary<string, ParametroAplicacao> _dicionarioParametros =
            new Dictionary<string, ParametroAplicacao>();

        private IDictionary<string, ContextoModulo> _informacoesModulo =
            new Dictionary<string, ContextoModulo>();

        #endregion

        #region Construtor

        /// <summary>
        /// Created eagerly on first use of the type, so reading application properties happens in
        /// the static initialiser.
        /// </summary>
        private static ContextoAplicacao _instancia = new ContextoAplicacao();

        private ContextoAplicacao()
        {
            PropriedadesAplicacao propriedadesAplicacao = PropriedadesAplicacao.Instancia;
            PrepareContextoAplicacao(propriedadesAplicacao);
        }

        #endregion

        #region Metodos locais

        private void PrepareContextoAplicacao(PropriedadesAplicacao propriedadesAplicacao)
        {
            _propriedadesAplicacao = propriedadesAplicacao;

            // With no properties every field keeps its initial value, so the lists and
            // dictionaries stay empty.
            if (propriedadesAplicacao == null) return;

            LocalFisicoModulo = propriedadesAplicacao.Configuracoes.UrlAplicacao;

            IdentificadorModulo = propriedadesAplicacao.Configuracoes.Nome;

            // The first configured identifier becomes the main connection; an empty or null list
            // leaves it unset.
            if (propriedadesAplicacao.Configuracoes.ListaIdentificadores != null
                && propriedadesAplicacao.Configuracoes.ListaIdentificadores.Count > 0)
                IdentificadorConexaoPrincipal = propriedadesAplicacao.Configuracoes.ListaIdentificadores[0];

            // Assigned even when null, which replaces the empty list created above with null.
            ListaIdentificadores = propriedadesAplicacao.Configuracoes.ListaIdentificadores;

            ServidorEstaRemoto = propriedadesAplicacao.Configuracoes.ObjetosDistribuidos;

            // May also become null and then ObtenhaValorParametro throws instead of returning the
            // default.
            DicionarioParametros = propriedadesAplicacao.Configuracoes.DicionarioParametros;
        }

        #endregion

        /// <summary>
        /// Obtém as informações do contexto do módulo.
        /// </summary>
        public IDictionary<string, ContextoModulo> InformacoesModulo
        {
            get { return _informacoesModulo; }
        }

        /// <summary>
        /// Informações sobre a conexão principal.
        /// </summary>
        public IdentificadorDadosConexao IdentificadorConexaoPrincipal
        {
            get { return _identificadorConexaoPrincipal; }
            set { _identificadorConexaoPrincipal = value; }
        }

        /// <summary>
        /// Identificador do módulo.
        /// </summary>
        public string IdentificadorModulo
        {
            get { return _identificadorModulo; }
            set { _identificadorModulo = value; }
        }

        /// <summary>
        /// Define o local físico do módulo.
        /// </summary>
        public string LocalFisicoModulo
        {
            get { return _localFisicoModulo; }
            set { _localFisicoModulo = value; }
        }

        /// <summary>
        /// Define se o módulo está ativo.
        /// </summary>
        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

        /// <summary>
        /// Informa se o servidor de conexões é remoto.
        /// </summary>
        public bool ServidorEstaRemoto
        {
            get { return _servidorEstaRemoto; }
            set { _servidorEstaRemoto = value; }
        }

        /// <summary>
        /// A Coleção de variaveis de contexto.
        /// </summary>
        public IDictionary<string, object> VariaveisContexto
        {
            get { return _variaveisCtx; }
            set { _variaveisCtx = value; }
        }

        /// <summary>
        /// Propriedade em que se guarda os parametros definidos na configuração da aplicação.
        /// </summary>
        public IDictionary<string, ParametroAplicacao> DicionarioParametros
        {
            get { return _dicionarioParametros; }
            set { _dicionarioParametros = value; }
        }

        /// <summary>
        /// Coleção de identificadores de conexões gerenciadas pelo contexto.
        /// </summary>
        public IList<IdentificadorDadosConexao> ListaIdentificadores
        {
            get { return _listaIdentificadores; }
            set { _listaIdentificadores = value; }
        }

        /// <summary>
        /// Obtém a instância única desta classe.
        /// </summary>
        public static ContextoAplicacao Instancia
        {
            get { return _instancia; }
        }

        public PropriedadesAplicacao PropriedadesAplicacao
        {
            get { return _propriedadesAplicacao; }
        }

        /// <summary>
        /// Obtém o valor de um parâmetro definido no arquivo de propriedades da aplicação.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="identificadorParametro"></param>
        /// <param name="identificadorValor"></param>
        /// <returns></returns>
        public T ObtenhaValorParametro<T>(string identificadorParametro, string identificadorValor)
        {
            // A missing parameter or value gives default(T), e.g. 0 for int, which looks like a
            // real zero.
            if (DicionarioParametros.ContainsKey(identificadorParametro)
                && DicionarioParametros[identificadorParametro].Valores.ContainsKey(identificadorValor))
                return DicionarioParametros[identificadorParametro].Valores[identificadorValor].Converter<T>();

            else return default(T);


        }

        /// <summary>
        /// Returns null for a missing parameter, unlike the dictionary variant which returns an
        /// empty dictionary.
        /// </summary>
        public IList<T> ObtenhaValoresParametro<T>(string identificadorParametro)
        {
            if (DicionarioParametros.ContainsKey(identificadorParametro))
            {
                IList<T> lista = new List<T>();

                foreach (IValorParametroAplicacao v in DicionarioParametros[identificadorParametro].Valores.Values)
                {
                    lista.Add(v.Converter<T>());
                }

                return lista;
            }
            else return null;
        }

        public IDictionary<string, T> ObtenhaDicionarioValoresParametro<T>(string identificadorParametro)
        {
            IDictionary<string, T> lista = new Dictionary<string, T>();
            if (this.DicionarioParametros.ContainsKey(identificadorParametro))
            {

                foreach (KeyValuePair<string, IValorParametroAplicacao> d in DicionarioParametros[identificadorParametro].Valores)
                {
                    // Keyed by each value's own Identificador, not the source key, so two values
                    // sharing it throw on Add.
                    lista.Add(d.Value.Identificador, d.Value.Converter<T>());

                }

                return lista;
            }
            else return lista;
        }

        public bool ExisteParametro(string identificadorParametro)
        {
            return this.DicionarioParametros.ContainsKey(identificadorParametro);
        }
    }
}
