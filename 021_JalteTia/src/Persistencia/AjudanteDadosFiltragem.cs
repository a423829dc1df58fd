/*
 * Keeps filter values by key, each wrapped in an ItemDadoFiltragem whose Descricao is the key.
 * Callers add, update, remove and read values by key. ObtenhaTodos hands out the live dictionary,
 * while ObtenhaFiltros returns a new list of the items.
 */
using System.Collections.Generic;
using System.Linq;

namespace JalteTia.Persistencia
{
    public class AjudanteDadosFiltragem
    {
        private IDictionary<string, ItemDadoFiltragem> _dicionarioDadosFiltragem =
            new Dictionary<string, ItemDadoFiltragem>();

        public void AdicioneItemFiltragem(string chave, object dadoFiltragem)
        {
            // A null value is skipped without error. A key that is already present makes
            // Dictionary.Add throw ArgumentException.
            if (dadoFiltragem != null)
                _dicionarioDadosFiltragem.Add(chave, new ItemDadoFiltragem() { Descricao = chave, Valor = dadoFiltragem });
        }

        public void RemoverItemFiltragem(string chave)
        {
            _dicionarioDadosFiltragem.Remove(chave);
        }

        public void AtualizarItemFiltragem(string chave, object dadoFiltragem)
        {
            // Only existing keys are changed and an unknown key is ignored; unlike the add method,
            // a null value is accepted here.
            if (_dicionarioDadosFiltragem.ContainsKey(chave))
                _dicionarioDadosFiltragem[chave].Valor = dadoFiltragem;
       
        }

        /// <summary>
        /// A missing key gives default(T). A stored value of another type throws
        /// InvalidCastException; for example, a boxed int read as long.
        /// </summary>
        public T ObtenhaItemFiltragem<T>(string chave)
        {
            if (_dicionarioDadosFiltragem.ContainsKey(chave))
                return (T) _dicionarioDadosFiltragem[chave].Valor;
            return default(T);
        }

        public IDictionary<string, ItemDadoFiltragem> ObtenhaTodos()
        {
            // Returns the internal dictionary itself, so any change the caller makes also changes
            // this helper.
            return _dicionarioDadosFiltragem;
        }

        public IList<ItemDadoFiltragem> ObtenhaFiltros
        {
            // ToList copies the values, so later adds or removes do not show in the returned list,
            // but the item objects are shared.
            get { return _dicionarioDadosFiltragem.Values.ToList(); }
        }
    }
}
