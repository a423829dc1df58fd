// Stand-in for the GOLD parser engine: the tokens the parser hands to its event handlers.
namespace JalteTia.Utilitarios.GoldParser
{
    public abstract class Token
    {
        protected Token(Symbol symbol)
        {
            Symbol = symbol;
        }

        public Symbol Symbol { get; private set; }

        /// <summary>Free slot for the caller, e.g. the tree node built for this token.</summary>
        public object UserObject { get; set; }
    }

    /// <summary>A piece of the input text recognised by the tokenizer.</summary>
    public class TerminalToken : Token
    {
        public TerminalToken(Symbol symbol, string text, Location location) : base(symbol)
        {
            Text = text;
            Location = location;
        }

        public string Text { get; private set; }
        public Location Location { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The result of a reduction: the rule and the tokens of its right-hand side.</summary>
    public class NonterminalToken : Token
    {
        public NonterminalToken(Rule rule, Token[] tokens) : base(rule.Lhs)
        {
            Rule = rule;
            Tokens = tokens;
        }

        public Rule Rule { get; private set; }
        public Token[] Tokens { get; private set; }
    }
}
