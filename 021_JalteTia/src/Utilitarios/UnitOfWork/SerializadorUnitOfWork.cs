using System;
using System.Collections.Generic;
using JalteTia.Serializacao;


namespace JalteTia.Utilitarios.UnitOfWork
{
    public class SerializadorUnitOfWork<T>:SerizadorAbstrato<IDictionary<Type, T>>
    {
        /// <summary>
        /// There is one instance per closed type T. Each T has its own file, named after
        /// the full name of T (unitofwork.Namespace.Type.osl).
        /// </summary>
        private static SerializadorUnitOfWork<T> _instancia = new SerializadorUnitOfWork<T>();

        private SerializadorUnitOfWork()
        {
            _arquivo = "unitofwork." + typeof(T).FullName + ".osl";
        }

        public static SerializadorUnitOfWork<T> Instancia
        {
            get { return _instancia; }
        }
    }
}
