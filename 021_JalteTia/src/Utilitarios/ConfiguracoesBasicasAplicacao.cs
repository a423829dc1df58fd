/*
 * Holds an application's basic settings as a mutable set of values: name, version flag, culture,
 * URL, a distributed-objects flag, per-key lists of module assemblies, connection identifiers,
 * named parameters, a server config file path and the application path. Every property simply
 * reads or writes its backing field, with no validation, defaulting or change notification, so
 * whoever creates an instance must fill it before other code reads it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using JalteTia.Distribuicao;
using JalteTia.Persistencia.Entidades;

namespace JalteTia.Utilitarios
{
    public class ConfiguracoesBasicasAplicacao
    {
        private String _nome;
        private JalteTia.DominioProblema.Sistema.SinalizadorVersao _versao;
        private String _cultura;
        private String _urlAplicacao;
        private Boolean _objetosDistribuidos;
        private IDictionary<string, IList<AssemblyModulo>> _dicionarioAssmblies;
        private IList<IdentificadorDadosConexao> _listaIdentificadores;
        /// <summary>
        /// The only collection created up front: a new instance starts with an empty parameter
        /// dictionary, while the assembly dictionary and identifier list stay null until assigned,
        /// so readers must check those two for null.
        /// </summary>
        private IDictionary<String, JalteTia.DominioProblema.Sistema.ParametroAplicacao> dicionarioParametros = new Dictionary<String, JalteTia.DominioProblema.Sistema.ParametroAplicacao>();
        private String _arquivoConfigServidor;
        private String _caminhoAplicacao;

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public JalteTia.DominioProblema.Sistema.SinalizadorVersao Versao
        {
            get { return _versao; }
            set { _versao = value; }
        }

        public string Cultura
        {
            get { return _cultura; }
            set { _cultura = value; }
        }

        public string UrlAplicacao
        {
            get { return _urlAplicacao; }
            set { _urlAplicacao = value; }
        }

        public bool ObjetosDistribuidos
        {
            get { return _objetosDistribuidos; }
            set { _objetosDistribuidos = value; }
        }

        /// <summary>
        /// Maps a string key to a list of AssemblyModulo entries; the getter returns the stored
        /// dictionary itself, so changes made through it are seen by every other user of this
        /// instance.
        /// </summary>
        public IDictionary<string, IList<AssemblyModulo>> DicionarioAssmblies
        {
            get { return _dicionarioAssmblies; }
            set { _dicionarioAssmblies = value; }
        }

        public IList<IdentificadorDadosConexao> ListaIdentificadores
        {
            get { return _listaIdentificadores; }
            set { _listaIdentificadores = value; }
        }

        public IDictionary<string, JalteTia.DominioProblema.Sistema.ParametroAplicacao> DicionarioParametros
        {
            get { return dicionarioParametros; }
            // Assigning null here replaces the initial empty dictionary, after which the getter
            // returns null.
            set { dicionarioParametros = value; }
        }

        public String ArquivoConfigServidor
        {
            get { return _arquivoConfigServidor; }
            set { _arquivoConfigServidor = value; }
        }

        public String CaminhoAplicacao
        {
            get { return _caminhoAplicacao; }
            set { _caminhoAplicacao = value; }
        }
    }
}
