using System;
using System.Collections.Generic;
using JalteTia.Serializacao;


namespace JalteTia.Utilitarios.UnitOfWork
{
    public class SerializadorUnitOfWork<T>:SerizadorAbstrato<IDictionary<Type, T>>
    {
        /// <summary>
        /// There is one instance per closed type T. Every T uses the same file name,
        /// unitofwork.osl.
        /// </summary>
        private static SerializadorUnitOfWork<T> _instancia = new SerializadorUnitOfWork<T>();

        private SerializadorUnitOfWork()
        {
            _arquivo = "unitofwork.osl";
        }

        public static SerializadorUnitOfWork<T> Instancia
        {
            get { return _instancia; }
        }
    }
}
