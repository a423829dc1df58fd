/*
 * Keeps command parameters in a dictionary keyed by the upper-cased name, so lookups, adds and
 * removes ignore case. Adicione builds Parametro instances, and Obtenha and ObtenhaValor throw
 * when a name is absent. The ICollection members forward to the dictionary, and enumeration yields
 * its values.
 */
using System.Collections.Generic;
using System;
using JalteTia.Persistencia.Interfaces;
using System.Data;
using System.Collections;

namespace JalteTia.Persistencia.Entidades
{
    /// <summary>
    /// Coleção de Parâmetros
    /// </summary>
    public class Parametros : IParametros
    {
        /// <summary>
        /// The key is Nome.ToUpper() at the time of adding; the stored parameter keeps its original
        /// casing.
        /// </summary>
        private IDictionary<String, IParametro> _Parametros;

        public Parametros() {
          _Parametros = new Dictionary<String, IParametro>();
        }
        /// <summary>
        /// Injeta novo parâmetro no conjunto
        /// </summary>
        public void Adicione(String Nome, Object Valor) {
            Add(new Parametro(Nome, Valor));
        }

        public void Adicione(String Nome, Object Valor, DbType Tipo) {
            Add(new Parametro(Nome, Valor, Tipo));
        }

        public Object ObtenhaValor(String Nome) {
            return Obtenha(Nome).Valor;
        }

        public IParametro Obtenha(String Nome) {
            IParametro param;
            // Obtenha("id") and Obtenha("ID") return the same parameter, while a null name throws
            // from ToUpper.
            if (_Parametros.TryGetValue(Nome.ToUpper(), out param)) return param;
            throw new ApplicationException("O parâmetro " + Nome + " não foi encontrado. ");
        }

        /// <summary>
        /// Remove todos os parâmetros do conjunto
        /// </summary>
        public void Limpe() {
            _Parametros.Clear();
        }

        /// <summary>
        /// Obtem a quantidade de parâmetros na instância
        /// </summary>
        public int Quantidade {
            get { return Count; }
        }

        #region ICollection<IParametro> Members

        public void Add(IParametro item)
        {
            // Adding a name that already exists, in any casing, replaces the earlier parameter
            // instead of throwing, so Count stays the same.
            _Parametros[item.Nome.ToUpper()] = item;
        }

        public void Clear()
        {
            _Parametros.Clear();
        }

        public bool Contains(IParametro item)
        {
            // Matches by name only, so a different parameter object with the same name counts as
            // contained.
            return _Parametros.ContainsKey(item.Nome.ToUpper());
        }

        public void CopyTo(IParametro[] array, int arrayIndex)
        {
            _Parametros.Values.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _Parametros.Count; }
        }

        public bool IsReadOnly
        {
            get { return _Parametros.IsReadOnly; }
        }

        public bool Remove(IParametro item)
        {
            // Removes whatever parameter holds this name, even when it is not the object passed
            // in.
            return _Parametros.Remove(item.Nome.ToUpper());
        }

        #endregion

        #region IEnumerable<IParametro> Members

        public IEnumerator<IParametro> GetEnumerator()
        {
            return _Parametros.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _Parametros.Values.GetEnumerator();
        }

        #endregion
    }
}
