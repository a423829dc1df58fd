namespace JalteTia.Enumeradores.Persistencia
{
    /// <summary>
    /// Kind of value a query criterion's column holds, which decides how CriterioConsulta formats
    /// the searched value.
    /// </summary>
    [System.Serializable]
    public class EnumeradorTipoInformacao : EnumeradorAbstrato<EnumeradorTipoInformacao>
    {
        protected EnumeradorTipoInformacao(object id, string descricao) : base(id, descricao) { }

        public static EnumeradorTipoInformacao Alfanumerico
        {
            get { return new EnumeradorTipoInformacao((int)EnumeradorTipoInformacaoIdentificador.Alfanumerico, "Alfanumerico"); }
        }

        public static EnumeradorTipoInformacao Long
        {
            get { return new EnumeradorTipoInformacao((int)EnumeradorTipoInformacaoIdentificador.Long, "Long"); }
        }

        public static EnumeradorTipoInformacao Data
        {
            get { return new EnumeradorTipoInformacao((int)EnumeradorTipoInformacaoIdentificador.Data, "Data"); }
        }
    }

    /// <summary>
    /// The Identificador of each EnumeradorTipoInformacao, for switches.
    /// </summary>
    public enum EnumeradorTipoInformacaoIdentificador { Alfanumerico = 1, Long = 2, Data = 3 }
}
