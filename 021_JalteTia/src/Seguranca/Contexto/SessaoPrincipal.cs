/*
 * Process-wide session store. A single instance, created by the static constructor, holds items by
 * string key, while a static table tracks active credentials by their code. Reads of missing keys
 * return null or the type's default instead of throwing. Serialization covers only the item
 * dictionary; the static credentials are not included.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using JalteTia.Excecoes.Seguranca;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Autorizacao;
using JalteTia.Integracao;

namespace JalteTia.Seguranca.Contexto
{
    [Serializable]
    public class SessaoPrincipal : ISerializable
    {
        private static readonly SessaoPrincipal _instancia;
        private IDictionary<string, object> _dicionarioSessao = new Dictionary<string, object>();

        /// <summary>
        /// Shared by all instances and guarded by locking the dictionary itself during insert and
        /// remove.
        /// </summary>
        private static IDictionary<long, ICredencial> _credenciaisAtivas = new Dictionary<long, ICredencial>();

        private SessaoPrincipal() { }

        static SessaoPrincipal()
        {
            _instancia = new SessaoPrincipal();
        }

        public static SessaoPrincipal Instancia
        {
            get { return _instancia; }
        }

        /// <summary>
        /// Adding an existing key replaces its value, so the last write wins.
        /// </summary>
        public void AdicioneItem(string chave, object item)
        {
            if (_dicionarioSessao.ContainsKey(chave))
                _dicionarioSessao[chave] = item;
            else
                _dicionarioSessao.Add(chave, item);
        }




        public void InsiraCredencialAtiva(ICredencial credencial)
        {
            lock (_credenciaisAtivas)
            {
                // A later credential with the same Codigo is ignored and the first one stays. A
                // null credential fails when credencial.Codigo is read.
                if(!_credenciaisAtivas.ContainsKey(credencial.Codigo))
                    _credenciaisAtivas.Add(credencial.Codigo,credencial);
            }
        }

        public IDictionary<long, ICredencial> ObtenhaUsuariosLogados()
        {
            // Returns the shared dictionary itself, not a copy, so callers see later inserts and
            // removals.
            return _credenciaisAtivas;
        }

        public void RemovaItem(string chave)
        {
            if (_dicionarioSessao.ContainsKey(chave))
            {
                _dicionarioSessao.Remove(chave);
            }
        }

        public void RemovaCredencialAtiva(ICredencial credencial)
        {

            // Null is accepted here and ignored. Removal goes by Codigo, so any credential with
            // the same code removes the entry.
            if (credencial == null) return;
            lock (_credenciaisAtivas)
            {
                if (_credenciaisAtivas.ContainsKey(credencial.Codigo))
                    _credenciaisAtivas.Remove(credencial.Codigo);
            }
        }

        public object ObtenhaItem(string chave)
        {
            try
            {
                return _dicionarioSessao[chave];
            }
            catch (KeyNotFoundException)
            {
                // A missing key yields null instead of an exception.
                return null;
            }
           
        }

        public T ObtenhaItem<T>(string chave)
        {
            try
            {
                if (!_dicionarioSessao.ContainsKey(chave))
                {
                    // A missing key returns default(T), for example 0 for int or null for a
                    // reference type.
                    return default(T);
                }
                return (T)_dicionarioSessao[chave];
            }
            catch(InvalidCastException ice)
            {
                // A stored value of another type is reported as a SessaoPrincipalException naming
                // T, keeping the inner exception when there is one.
                if (ice.InnerException != null)
                    throw new SessaoPrincipalException(typeof(T), ice.InnerException);
                throw new SessaoPrincipalException(typeof (T));
            }

        }



        //Serialization implementation

        protected SessaoPrincipal(SerializationInfo info, StreamingContext context)
        {
            // Builds a separate instance, not the singleton that Instancia returns.
            _dicionarioSessao = (Dictionary<string, object>)
                                info.GetValue("DicionarioSessao", typeof(Dictionary<string, object>));
        }


        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DicionarioSessao", _dicionarioSessao);
        }



    }
}
