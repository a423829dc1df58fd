namespace JalteTia.Utilitarios.GoldParser
{
    /**
     * Enumeration of the Parser error recovery modes
     */
    public enum ContinueMode { Stop, Insert, Skip };

}
