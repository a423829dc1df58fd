using JalteTia.Utilitarios.GoldParser.commons;

namespace JalteTia.Utilitarios.GoldParser.dfa
{
    /// <summary>Deterministic Finite Automata Machine (DFA).</summary>
    public interface IDFA
    {

        // This method resets the DFA Machine to its initial state
        void Reset();

        // Returns the State based on the current state and the token.
        State GotoNext(char ch);

        /// <summary>
        /// Current state of the automaton, updated by GotoNext and restored to the initial state by
        /// Reset.
        /// </summary>
        State CurrentState { get; }
    }
}
