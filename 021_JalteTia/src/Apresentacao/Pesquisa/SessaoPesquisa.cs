/*
 * Static, process-wide store of search states keyed by string, shared by every caller.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace JalteTia.Apresentacao.Pesquisa
{
    public static class SessaoPesquisa
    {
        private static IDictionary<String, ObjetoSearch> _dicionarioPesquisa = new Dictionary<string, ObjetoSearch>();

        public static ObjetoSearch ObtenhaItem(String chave)
        {
            // Returns null for an unknown key instead of throwing. A null key makes ContainsKey
            // throw ArgumentNullException.
            return _dicionarioPesquisa.ContainsKey(chave) ? _dicionarioPesquisa[chave] : null;
        }

        public static void AdicioneItem(String chave, ObjetoSearch item)
        {
            // An existing key gets its item replaced instead of causing the exception
            // Dictionary.Add would throw.
            if (_dicionarioPesquisa.ContainsKey(chave))
                _dicionarioPesquisa[chave] = item;
            else
                _dicionarioPesquisa.Add(chave, item);
        }

        public static void RemoverItem(String chave)
        {
            // Removing a key that is not present does nothing.
            if (_dicionarioPesquisa.ContainsKey(chave))
                _dicionarioPesquisa.Remove(chave);
        }

        public static Boolean EstahVazia()
        {
            return (_dicionarioPesquisa.Keys.Count == 0);
        }
    }
}
