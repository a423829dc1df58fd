/*
 * Holds the settings of one database connection: server, base name, port, user, password, database
 * kind and provider. Identity rests on Identificador alone, since Equals and GetHashCode use only
 * it against any IBancoDados. The *Interop properties expose Banco and Provider as integers and
 * rebuild them through ObtenhaItem. Serialize writes the settings under fixed keys, and the
 * protected constructor reads the same keys back.
 */
using System;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Serializacao;
using JalteTia.Enumeradores.Persistencia;

namespace JalteTia.Persistencia.Entidades
{
    /// <summary>
    /// Objeto com as informações do provedor de banco de dados
    /// </summary>
    [Serializable()]
    public class BancoDados : IBancoDados, ICloneable, ISerializavel
    {

        private String _identificador;
        private String _descricao;
        private String _servidor;
        private String _nomeBaseDados;
        private String _usuario;
        private String _senha;
        private String _porta;

        private EnumeradorBaseDados _banco;
        private EnumeradorProvedorBancoDados _provider;
        
        private String _metadata;

        public BancoDados() {

        }

        #region Propriedades

        public String Descricao {get { return _descricao; }set { _descricao = value; }}
        public String NomeBaseDados { get { return _nomeBaseDados; } set { _nomeBaseDados = value; } }
        public String Usuario {get { return _usuario; }set { _usuario = value; }}
        public String Senha { get { return _senha; } set { _senha = value; } }
        public String Porta {get{ return _porta; }set{_porta= value;}}
        public int ProviderInterop {             
            // Reads as 0 when no provider is set; the setter replaces Provider with whatever
            // ObtenhaItem returns for the number.
            get{ return Provider == null? 0 : Provider.Identificador; } 
            set {Provider = EnumeradorProvedorBancoDados.ObtenhaItem(value);}
        }

        public int BancoInterop
        {
            // Banco follows the same scheme, so a null Banco reads as 0.
            get { return Banco == null ? 0 : Banco.Identificador; }
            set { Banco = EnumeradorBaseDados.ObtenhaItem(value); }
        }

        public EnumeradorProvedorBancoDados Provider
        {
            get { return _provider; }
            set { _provider = value; }
        }

        #endregion
 
        #region Sobrecargas

        public override String ToString( ) { return Descricao; }
        /// <summary>
        /// Identificador must be set before hashing or comparing, or these calls throw. Two
        /// settings with the same identifier and different servers are equal.
        /// </summary>
        public override int GetHashCode() { return Identificador.GetHashCode(); }
        public override bool Equals(Object obj) {
            // Any IBancoDados implementation can compare equal to this one, not only BancoDados.
            if (obj is IBancoDados)
                return Identificador.Equals((obj as IBancoDados).Identificador);
            return false;
        }
        #endregion

        #region IBancoDados Members
        
        /// <summary>
        /// Member-wise copy: every field, Metadata included, is assigned into a new instance, so
        /// the enumerator items are shared.
        /// </summary>
        public Object Clone() {
            return new BancoDados() { 
                _banco = _banco,
                _descricao = _descricao,
                _identificador = _identificador,
                _metadata = _metadata,
                _nomeBaseDados = _nomeBaseDados,
                _porta = _porta,
                _provider = _provider,
                _senha = _senha,
                _servidor = _servidor,
                _usuario = _usuario
            };
        }

        public String Servidor { get {return _servidor;} set {_servidor = value;}}
        public EnumeradorBaseDados Banco {get { return _banco; }set { _banco = value; }}
        public String Metadata { get { return _metadata; }set { _metadata = value; }}
        public String Identificador { get { return _identificador; }set { _identificador = value; }}

        #endregion
        #region ISerialiable Members

        public void Serialize(ObjetoSerializacao dicionario)
        {
            dicionario.Add("Identificador", _identificador);
            dicionario.Add("Nome", _nomeBaseDados);
            dicionario.Add("Descricao", _descricao);
            dicionario.Add("Porta", _porta);
            dicionario.Add("Senha", _senha);
            dicionario.Add("Servidor", _servidor);
            dicionario.Add("Usuario", _usuario);
            // Provider and Banco are stored by their Identificador, so both must be non-null here
            // or the call throws.
            dicionario.Add("Provedor", _provider.Identificador);
            dicionario.Add("Banco", _banco.Identificador);

        }

        #endregion

        #region Deserialization Constructor
        /// <summary>
        /// Deserialization Construtor, necessário por ISerializavel
        /// </summary>
        /// <param name="dicionario">Objeto que contém os dados serializados</param>
        protected BancoDados(ObjetoSerializacao dicionario)
        {
           _identificador = dicionario.Get<String>("Identificador");
           _nomeBaseDados = dicionario.Get<String>("Nome");
           _descricao = dicionario.Get<String>("Descricao");
           _porta = dicionario.Get<String>("Porta");
           _senha = dicionario.Get<String>("Senha");
           _servidor = dicionario.Get<String>("Servidor");
           _usuario =  dicionario.Get<String>("Usuario");
           // Provider and Banco are rebuilt from the stored integers through ObtenhaItem,
           // mirroring the keys Serialize writes.
           _provider = EnumeradorProvedorBancoDados.ObtenhaItem(dicionario.Get<Int32>("Provedor"));
           _banco = EnumeradorBaseDados.ObtenhaItem(dicionario.Get<Int32>("Banco"));

        }

        #endregion
    }
}
