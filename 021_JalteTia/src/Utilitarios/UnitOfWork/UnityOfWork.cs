/*
 * Keeps at most one T in a static dictionary keyed by typeof(T), shared by every instance of the
 * same closed UnityOfWork<T>. The first constructor call loads it from the
 * SerializadorUnitOfWork<T> file. The other methods change it in memory, and Aceitar writes it
 * back.
 */
using System;
using System.Collections.Generic;
using JalteTia.Utilitarios.UnitOfWork.Interfaces;

namespace JalteTia.Utilitarios.UnitOfWork
{
    public class UnityOfWork<T>: IUnitOfWork<T>
    {
        private static IDictionary<Type, T> _repositorio;

        public T ObtenhaItem()
        {
            if (_repositorio == null || _repositorio.Count == 0)
                return default(T);

            return _repositorio[typeof(T)];
        }


        public UnityOfWork()
        {
            // Loading happens only while the dictionary is null, so later instances reuse the one
            // already loaded.
            _repositorio = _repositorio ?? SerializadorUnitOfWork<T>.Instancia.DesarquivarObjeto();
        }

        /// <summary>
        /// Replaces only an existing entry; without one, the call does nothing.
        /// </summary>
        public void Atualizar(T entity)
        {
            if (_repositorio != null && _repositorio.ContainsKey(typeof(T)))
            {
                _repositorio[typeof(T)] = entity;
            }
        }

        public void Incluir(T entity)
        {
            if (_repositorio == null)
                _repositorio = new Dictionary<Type, T>();

            // Add throws ArgumentException when an entry already exists; Substituir clears the
            // dictionary first to avoid that.
            _repositorio.Add(typeof(T), entity);
        }

        public void Substituir(T entity)
        {
            Limpar();
            Incluir(entity);
        }

        public void Excluir(T entity)
        {
            if (_repositorio == null)
                return;

            _repositorio.Remove(typeof(T));

        }

        public void Limpar()
        {
            if (_repositorio == null)
                return;

            _repositorio.Clear();
        }

        public bool Existe()
        {
            if  (_repositorio == null)
                return false;

            return _repositorio.ContainsKey(typeof(T));

        }

        public void Aceitar()
        {
            // Writes the whole current dictionary to the file; with nothing loaded or included
            // there is nothing to write (the formatter refuses a null graph).
            if (_repositorio == null)
                return;
            SerializadorUnitOfWork<T>.Instancia.ArquivarSerializado(_repositorio);
        }
    }
}
