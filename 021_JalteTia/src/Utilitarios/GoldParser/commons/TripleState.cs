namespace JalteTia.Utilitarios.GoldParser.commons
{
    /// FALSE, TRUE, IF NEEDED OR UNKNOWN states
    public enum TripleState
    {
        /// <summary>
        /// Three-valued state, where UNKNOWN is used when the outcome is undetermined.
        /// </summary>
        FALSE,
        TRUE,
        UNKNOWN
    }

}
