// Stand-in for the GOLD parser engine: a grammar symbol read from the compiled grammar table.
namespace JalteTia.Utilitarios.GoldParser
{
    /// <summary>Kinds of symbol, numbered as in the .cgt file.</summary>
    public enum SymbolType { NonTerminal = 0, Terminal = 1, Whitespace = 2, End = 3, CommentStart = 4, CommentEnd = 5, CommentLine = 6, Error = 7 }

    public class Symbol
    {
        public Symbol(int id, string name, SymbolType kind)
        {
            Id = id;
            Name = name;
            Kind = kind;
        }

        public int Id { get; private set; }

        /// <summary>Name without decoration: "SelectStm" for the nonterminal &lt;SelectStm&gt;.</summary>
        public string Name { get; private set; }

        public SymbolType Kind { get; private set; }

        public override string ToString()
        {
            return Kind == SymbolType.NonTerminal ? "<" + Name + ">" : Name;
        }
    }
}
