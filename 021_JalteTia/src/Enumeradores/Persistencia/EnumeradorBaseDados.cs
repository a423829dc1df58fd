namespace JalteTia.Enumeradores.Persistencia
{
    /// <summary>
    /// Kind of database server; CriadorEstrategiaConexao picks the SQL Server strategy for id 8 and
    /// the PostgreSQL one for any other.
    /// </summary>
    [System.Serializable]
    public class EnumeradorBaseDados : EnumeradorAbstrato<EnumeradorBaseDados>
    {
        protected EnumeradorBaseDados(object id, string descricao) : base(id, descricao) { }

        public static EnumeradorBaseDados PostgreSql
        {
            get { return new EnumeradorBaseDados(1, "PostgreSql"); }
        }

        public static EnumeradorBaseDados SqlServer
        {
            get { return new EnumeradorBaseDados(8, "SqlServer"); }
        }
    }
}
