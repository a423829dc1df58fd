// Stand-in for the GOLD parser engine: where a token starts in the parsed text.
namespace JalteTia.Utilitarios.GoldParser
{
    public class Location
    {
        public Location(int position, int lineNr, int columnNr)
        {
            Position = position;
            LineNr = lineNr;
            ColumnNr = columnNr;
        }

        /// <summary>Offset of the first character, from 0.</summary>
        public int Position { get; private set; }

        /// <summary>Line and column, from 1.</summary>
        public int LineNr { get; private set; }
        public int ColumnNr { get; private set; }

        public override string ToString()
        {
            return "(" + LineNr + ", " + ColumnNr + ")";
        }
    }
}
