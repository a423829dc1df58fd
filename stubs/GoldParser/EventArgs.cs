// Stand-in for the GOLD parser engine: the arguments of LALRParser's events.
using System;

namespace JalteTia.Utilitarios.GoldParser
{
    public class TokenReadEventArgs : EventArgs
    {
        public TokenReadEventArgs(TerminalToken token) { Token = token; }
        public TerminalToken Token { get; private set; }
    }

    public class ReduceEventArgs : EventArgs
    {
        public ReduceEventArgs(Rule rule, NonterminalToken token) { Rule = rule; Token = token; }
        public Rule Rule { get; private set; }
        public NonterminalToken Token { get; private set; }
    }

    public class AcceptEventArgs : EventArgs
    {
        public AcceptEventArgs(NonterminalToken token) { Token = token; }
        public NonterminalToken Token { get; private set; }
    }

    public class ParseErrorEventArgs : EventArgs
    {
        public ParseErrorEventArgs(TerminalToken unexpectedToken) { UnexpectedToken = unexpectedToken; }

        /// <summary>The token for which the table has no action (the EOF token at a premature end).</summary>
        public TerminalToken UnexpectedToken { get; private set; }
    }
}
