// Stand-in for the GOLD parser engine: a state of the tokenizer's DFA.
using System.Collections.Generic;

namespace JalteTia.Utilitarios.GoldParser.dfa
{
    public class State
    {
        private readonly List<KeyValuePair<HashSet<char>, State>> _edges = new List<KeyValuePair<HashSet<char>, State>>();

        public State(int id, Symbol acceptSymbol)
        {
            Id = id;
            AcceptSymbol = acceptSymbol;
        }

        public int Id { get; private set; }

        /// <summary>The terminal recognised when the text read so far ends here; null if none.</summary>
        public Symbol AcceptSymbol { get; private set; }

        public void AddEdge(HashSet<char> characters, State target)
        {
            _edges.Add(new KeyValuePair<HashSet<char>, State>(characters, target));
        }

        public State Next(char ch)
        {
            foreach (KeyValuePair<HashSet<char>, State> edge in _edges)
                if (edge.Key.Contains(ch))
                    return edge.Value;
            return null;
        }
    }
}
