// Stand-in for the GOLD parser engine: the tokenizer's automaton over the states of the .cgt.
namespace JalteTia.Utilitarios.GoldParser.dfa
{
    public class DFA : IDFA
    {
        private readonly State _initialState;
        private State _currentState;

        public DFA(State initialState)
        {
            _initialState = initialState;
            _currentState = initialState;
        }

        public void Reset()
        {
            _currentState = _initialState;
        }

        /// <summary>Moves on ch; null (and the automaton stuck) when no edge takes ch.</summary>
        public State GotoNext(char ch)
        {
            _currentState = _currentState == null ? null : _currentState.Next(ch);
            return _currentState;
        }

        public State CurrentState
        {
            get { return _currentState; }
        }
    }
}
