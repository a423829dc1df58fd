/*
 * Holds a named application parameter and its values keyed by identifier. AdicioneValor builds a
 * ValorParametroAplicacao, stores it, and returns it so the caller can keep using it.
 */
using System.Collections.Generic;
using JalteTia.DominioProblema.Interfaces;
using JalteTia.Enumeradores.DominioProblema;

namespace JalteTia.DominioProblema.Sistema
{
    public class ParametroAplicacao
    {
        
        private string _nome;
        private string _descricao;
        /// <summary>
        /// The setter on Valores can replace this dictionary entirely, and AdicioneValor then
        /// writes into the new one.
        /// </summary>
        private IDictionary<string, IValorParametroAplicacao> _valores = new Dictionary<string, IValorParametroAplicacao>();

        public ParametroAplicacao(string nome, string descricao)
        {
            _nome = nome;
            _descricao = descricao;
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public IDictionary<string, IValorParametroAplicacao> Valores
        {
            get { return _valores; }
            set { _valores = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// With the default dictionary, adding an identifier that is already present throws
        /// ArgumentException, and nothing is replaced.
        /// </summary>
        public IValorParametroAplicacao AdicioneValor(string identificador, string valor, EnumeradorTipoValorParametro tipo)
        {
            ValorParametroAplicacao valorParametro = new ValorParametroAplicacao(identificador, valor, tipo);
            valorParametro.Valor = valor;
            _valores.Add(identificador, valorParametro);

            return valorParametro;
        }
    }
    
}
