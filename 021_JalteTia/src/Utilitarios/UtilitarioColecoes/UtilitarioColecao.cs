/*
 * Stores values under a composite key made of Indice and Subindice. _repositorio maps each
 * composite key to its value. _referencia lists, for each Indice, the composite keys added under
 * it in insertion order, so ObtenhaValores and the key listings need not scan every entry. Lookups
 * build a new Chave, so they find stored entries only through Chave's own equality.
 */
using JalteTia.Utilitarios.UtilitarioColecoes.Interfaces;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace JalteTia.Utilitarios.UtilitarioColecoes
{
    public class UtilitarioColecao : IUtilitarioColecao
    {

        private IDictionary<string, IList<IChave>> _referencia = new Dictionary<string, IList<IChave>>();
        private IDictionary<IChave, IValor> _repositorio = new Dictionary<IChave, IValor>();

        public bool AdicioneItem(object valor, string chave)
        {
            return AdicioneItem(valor, chave, null);
        }

        /// <summary>
        /// A duplicate composite key throws DuplicateKeyException before either dictionary is
        /// changed.
        /// </summary>
        public bool AdicioneItem(object valor, string chave, string subchave)
        {

            IChave composicaoChave = new Chave();

            composicaoChave.Indice = chave;
            composicaoChave.Subindice = subchave;

            IValor composicaoValor = new Valor();

            composicaoValor.Objeto = valor;
            
            if (_repositorio.ContainsKey(composicaoChave))
                throw new DuplicateKeyException("Chave duplicada ao inserir item.");


            _repositorio.Add(composicaoChave, composicaoValor);

            if (_referencia.ContainsKey(chave))
                _referencia[chave].Add(composicaoChave);
            else
            {
                _referencia.Add(chave, new List<IChave>() { composicaoChave });
            }

            
            // Returns true on every successful add; failure shows up only as an exception.
            return true;
        }

        public IValor ObtenhaValor(string chave, string subchave)
        {
            IChave composicaoChave = new Chave();

            composicaoChave.Indice = chave;
            composicaoChave.Subindice = subchave;

            if (_repositorio.ContainsKey(composicaoChave))
                return _repositorio[composicaoChave];
            else
                return null;

        }

        /// <summary>
        /// An unknown key gives an empty array; a known key gives its values in the order they were
        /// added.
        /// </summary>
        public IValor[] ObtenhaValores(string chave)
        {
            List<IValor> composicaoValores = new List<IValor>();
           
    
                if (!_referencia.ContainsKey(chave))
                    return composicaoValores.ToArray();

                foreach (IChave subitem in _referencia[chave])
                {
                    composicaoValores.Add(_repositorio[subitem]);
                }

            
            return composicaoValores.ToArray();

            
        }

        public int ObtenhaQuantidade()
        {

            // Counts composite entries: after adding (a,x), (a,y) and (b,null) this returns 3,
            // while ObtenhaChavesSimples has two keys.
            return _repositorio.Values.Count;
 
        }

        public string[] ObtenhaChavesSimples()
        {
            return _referencia.Keys.ToArray();
        }

        /// <summary>
        /// Returns the subindices from all keys, with nulls and repeats included; the example above
        /// gives x, y and null.
        /// </summary>
        public string[] ObtenhaSubchaves()
        {
            
                List<string> subchaves = new List<string>();
     
                foreach (IList<IChave> chaves in _referencia.Values)
                {

                    subchaves = subchaves.Concat(chaves.Select(c => c.Subindice)).ToList();

                }

            return subchaves.ToArray();
        }

        /// <summary>
        /// Returns each composite key as rendered by Chave.ToString.
        /// </summary>
        public string [] ObtenhaChavesCompostas()
        {
            List<string> stringChaves = new List<string>();

            foreach (IList<IChave> chaves in _referencia.Values)
            {

                stringChaves = stringChaves.Concat(chaves.Select(c => c.ToString())).ToList();

            }

 
            string [] retorno = stringChaves.ToArray();

            return retorno;
        }

    }
}
