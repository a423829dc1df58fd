namespace JalteTia.Enumeradores.Persistencia
{
    /// <summary>
    /// Data provider of a catalogued database; the ids are those CatalogoBancoDados and
    /// BancoDados.ProviderInterop use (1 Npgsql, 5 SQL Server).
    /// </summary>
    [System.Serializable]
    public class EnumeradorProvedorBancoDados : EnumeradorAbstrato<EnumeradorProvedorBancoDados>
    {
        protected EnumeradorProvedorBancoDados(object id, string descricao) : base(id, descricao) { }

        public static EnumeradorProvedorBancoDados Npgsql
        {
            get { return new EnumeradorProvedorBancoDados(1, "Npgsql"); }
        }

        public static EnumeradorProvedorBancoDados SqlClient
        {
            get { return new EnumeradorProvedorBancoDados(5, "SqlClient"); }
        }
    }
}
