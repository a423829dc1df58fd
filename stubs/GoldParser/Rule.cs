// Stand-in for the GOLD parser engine: a production of the grammar, Lhs ::= Rhs.
namespace JalteTia.Utilitarios.GoldParser
{
    public class Rule
    {
        public Rule(int id, Symbol lhs, Symbol[] rhs)
        {
            Id = id;
            Lhs = lhs;
            Rhs = rhs;
        }

        public int Id { get; private set; }
        public Symbol Lhs { get; private set; }
        public Symbol[] Rhs { get; private set; }

        public override string ToString()
        {
            return Lhs + " ::= " + string.Join(" ", (object[])Rhs);
        }
    }
}
