// Stand-in for the GOLD parser engine: tokenizes the text with the grammar's DFA (longest match,
// whitespace skipped) and parses it with the LALR(1) table, raising an event per token read, per
// reduction, on acceptance and on a syntax error (after which parsing stops).
using System.Collections.Generic;
using JalteTia.Utilitarios.GoldParser.dfa;

namespace JalteTia.Utilitarios.GoldParser
{
    /// <summary>
    /// Parse keeps a stack of state and token pairs, starting from the initial state with no token.
    /// A shift pushes the lookahead and reads the next token. A reduce pops as many entries as the
    /// rule's right-hand side, raises OnReduce and pushes the new nonterminal under the goto of the
    /// state then on top. Accept hands the top token to OnAccept. Error tokens raise no OnTokenRead
    /// but still go to the table, and the tokenizer's position, line and column are reset at each
    /// Parse.
    /// </summary>
    public class LALRParser
    {
        public delegate void TokenReadHandler(LALRParser parser, TokenReadEventArgs args);
        public delegate void ReduceHandler(LALRParser parser, ReduceEventArgs args);
        public delegate void AcceptHandler(LALRParser parser, AcceptEventArgs args);
        public delegate void ParseErrorHandler(LALRParser parser, ParseErrorEventArgs args);

        public event TokenReadHandler OnTokenRead;
        public event ReduceHandler OnReduce;
        public event AcceptHandler OnAccept;
        public event ParseErrorHandler OnParseError;

        /// <summary>An entry of the LALR table: on Symbol, Shift/Goto to state Target, Reduce by
        /// rule Target, or Accept.</summary>
        public class Action
        {
            public const int Shift = 1, Reduce = 2, Goto = 3, Accept = 4;

            public Action(int symbol, int kind, int target)
            {
                Symbol = symbol;
                Kind = kind;
                Target = target;
            }

            public int Symbol { get; private set; }
            public int Kind { get; private set; }
            public int Target { get; private set; }
        }

        private readonly IDFA _dfa;
        private readonly Symbol[] _symbols;
        private readonly Rule[] _rules;
        private readonly Action[][] _states;
        private readonly int _initialState;
        private string _text;
        private int _position, _line, _column;

        public LALRParser(IDFA dfa, Symbol[] symbols, Rule[] rules, Action[][] states, int initialState)
        {
            _dfa = dfa;
            _symbols = symbols;
            _rules = rules;
            _states = states;
            _initialState = initialState;
        }

        /// <summary>Parses the text; the result comes through the events.</summary>
        public void Parse(string text)
        {
            _text = text ?? string.Empty;
            _position = 0;
            _line = _column = 1;
            Stack<KeyValuePair<int, Token>> stack = new Stack<KeyValuePair<int, Token>>();
            stack.Push(new KeyValuePair<int, Token>(_initialState, null));
            TerminalToken token = NextToken();
            while (true)
            {
                Action action = Find(stack.Peek().Key, token.Symbol.Id);
                if (action == null)
                {
                    if (OnParseError != null) OnParseError(this, new ParseErrorEventArgs(token));
                    return;
                }
                if (action.Kind == Action.Accept)
                {
                    if (OnAccept != null) OnAccept(this, new AcceptEventArgs((NonterminalToken)stack.Peek().Value));
                    return;
                }
                if (action.Kind == Action.Shift)
                {
                    stack.Push(new KeyValuePair<int, Token>(action.Target, token));
                    token = NextToken();
                    continue;
                }
                Rule rule = _rules[action.Target];
                Token[] children = new Token[rule.Rhs.Length];
                for (int i = children.Length - 1; i >= 0; i--)
                    children[i] = stack.Pop().Value;
                NonterminalToken reduced = new NonterminalToken(rule, children);
                if (OnReduce != null) OnReduce(this, new ReduceEventArgs(rule, reduced));
                stack.Push(new KeyValuePair<int, Token>(Find(stack.Peek().Key, rule.Lhs.Id).Target, reduced));
            }
        }

        private Action Find(int state, int symbol)
        {
            foreach (Action action in _states[state])
                if (action.Symbol == symbol)
                    return action;
            return null;
        }

        /// <summary>The longest text the DFA accepts from the current position; a character it
        /// cannot start a token with becomes an Error token; at the end of the text, EOF.</summary>
        private TerminalToken NextToken()
        {
            while (true)
            {
                Location location = new Location(_position, _line, _column);
                if (_position >= _text.Length)
                    return new TerminalToken(Find(SymbolType.End), string.Empty, location);
                Symbol symbol = Find(SymbolType.Error);
                int length = 1;
                _dfa.Reset();
                for (int i = _position; i < _text.Length && _dfa.GotoNext(_text[i]) != null; i++)
                {
                    if (_dfa.CurrentState.AcceptSymbol != null)
                    {
                        symbol = _dfa.CurrentState.AcceptSymbol;
                        length = i - _position + 1;
                    }
                }
                string text = _text.Substring(_position, length);
                foreach (char c in text)
                {
                    _position++;
                    if (c == '\n') { _line++; _column = 1; }
                    else _column++;
                }
                if (symbol.Kind == SymbolType.Whitespace)
                    continue;
                TerminalToken token = new TerminalToken(symbol, text, location);
                if (symbol.Kind != SymbolType.Error && OnTokenRead != null)
                    OnTokenRead(this, new TokenReadEventArgs(token));
                return token;
            }
        }

        private Symbol Find(SymbolType kind)
        {
            foreach (Symbol symbol in _symbols)
                if (symbol.Kind == kind)
                    return symbol;
            return null;
        }
    }
}
