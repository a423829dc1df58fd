/*
 * Property bag that an ISerializavel fills through the Add overloads and reads back through Get,
 * together with the type to rebuild. The public constructor records the object's runtime type and
 * calls its Serialize(this) to fill the bag. The internal constructor takes a type and a table
 * that has already been read; ObtenhaObjeto then calls that type's constructor that takes an
 * ObjetoSerializacao. The Add overloads limit values to the kinds the strategy table can write,
 * and the collection overloads reject derived classes.
 */
using System;
using System.Collections;
using System.Reflection;

namespace JalteTia.Serializacao
{
    public class ObjetoSerializacao
    {
        private const string err_colecoes = "Não é permitido adicionar classes especializadas de coleções. "
                                            + "A classe especializada deve implementar a interface ISerializavel.";
        private Type _Type;
        /// <summary>
        /// The internal constructor replaces this initial table with the one passed in.
        /// </summary>
        private Hashtable _Dicionario = new Hashtable();

        internal ObjetoSerializacao(Type Tipo, Hashtable Dicionario)
        {
            _Type = Tipo;
            _Dicionario = Dicionario;
        }

        /// <summary>
        /// TargetType is set before Serialize runs, so the type is already recorded while the
        /// object fills the bag. A null argument throws at GetType.
        /// </summary>
        public ObjetoSerializacao(ISerializavel ObjetoOriginal)
        {
            TargetType = ObjetoOriginal.GetType();
            ObjetoOriginal.Serialize(this);
        }

        #region Recuperando Informações

        /// <summary>
        /// A missing key and a stored null both return null.
        /// </summary>
        public object Get(string Chave)
        {
            if (_Dicionario.Contains(Chave))
            {
                return _Dicionario[Chave];
            }
            else return null;
        }

        /// <summary>
        /// A missing key gives default(T). The stored type must fit T exactly: after Add("n", 5),
        /// Get&lt;long&gt;("n") throws InvalidCastException, and a stored null read as a value type
        /// throws.
        /// </summary>
        public T Get<T>(string Chave)
        {
            if (_Dicionario.Contains(Chave))
            {
                return (T)_Dicionario[Chave];
            }
            else return default(T);
        }

        /// <summary>
        /// Returns the live table, not a copy.
        /// </summary>
        internal Hashtable ObtenhaDicionario()
        {
            return _Dicionario;
        }

        #endregion
        #region Adicionando as informações
        

        public Type TargetType
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Looks for a public or non-public instance constructor with exactly one
        /// ObjetoSerializacao parameter and passes this object to it. Exceptions thrown inside that
        /// constructor arrive wrapped in TargetInvocationException.
        /// </summary>
        internal object ObtenhaObjeto()
        {
            ConstructorInfo construtor;
            Type[] tiposParametros = new Type[] { typeof(ObjetoSerializacao) };
            object[] parametros = new object[] { this };

            construtor = TargetType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, tiposParametros, null);

            if (construtor != null) { return construtor.Invoke(parametros); }
            else
            {
                throw new ApplicationException("Não é possível deserializar objetos da classe " +
                    TargetType.FullName + ".  A Classe não possui um construtor com parâmetro do tipo ObjetoSerializacao.");
            }
        }

        /// <summary>
        /// Like every Add overload, this uses Hashtable.Add, so adding the same key twice throws
        /// ArgumentException.
        /// </summary>
        public void Add(string Chave, System.Type Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, string Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, bool Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, byte Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, char Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, System.DateTime Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, decimal Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, double Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, int Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, long Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, short Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        public void Add(string Chave, float Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        /// <summary>
        /// The object is stored as is and written later by the object strategy through its own
        /// Serialize.
        /// </summary>
        public void Add(string Chave, ISerializavel Objeto)
        {
            _Dicionario.Add(Chave, Objeto);
        }

        /// <summary>
        /// Null is stored as is. Otherwise the runtime type must be exactly
        /// Dictionary&lt;TKey,TValue&gt;, so a derived class throws and has to implement
        /// ISerializavel instead.
        /// </summary>
        public void Add<TKey, TValue>(string Chave, System.Collections.Generic.Dictionary<TKey, TValue> Objeto)
        {
            if (Objeto == null)
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else if(Objeto.GetType().Equals(typeof(System.Collections.Generic.Dictionary<TKey, TValue>)))
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else
            {
                throw new ApplicationException(err_colecoes);
            }
        }

        /// <summary>
        /// Same rule: only null or an exact Hashtable is accepted.
        /// </summary>
        public void Add(string Chave, System.Collections.Hashtable Objeto)
        {
            if (Objeto == null)
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else if (Objeto.GetType().Equals(typeof(System.Collections.Hashtable)))
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else
            {
                throw new ApplicationException(err_colecoes);
            }
        }

        /// <summary>
        /// Same rule: only null or an exact List&lt;T&gt; is accepted.
        /// </summary>
        public void Add<T>(string Chave, System.Collections.Generic.List<T> Objeto)
        {
            if (Objeto == null)
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else if (Objeto.GetType().Equals(typeof(System.Collections.Generic.List<T>)))
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else
            {
                throw new ApplicationException(err_colecoes);
            }

        }

        /// <summary>
        /// Same rule: only null or an exact ArrayList is accepted.
        /// </summary>
        public void Add(string Chave, System.Collections.ArrayList Objeto)
        {
            if (Objeto == null)
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else if (Objeto.GetType().Equals(typeof(System.Collections.ArrayList)))
            {
                _Dicionario.Add(Chave, Objeto);
            }
            else
            {
                throw new ApplicationException(err_colecoes);
            }
        }

        #endregion
    }
}
