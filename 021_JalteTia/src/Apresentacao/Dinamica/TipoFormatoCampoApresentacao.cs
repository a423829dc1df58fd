namespace JalteTia.Apresentacao.Dinamica
{
    /// <summary>
    /// Identificadores de EnumeradorFormato que a apresentação dinâmica distingue.
    /// </summary>
    public enum TipoFormatoCampoApresentacao
    {
        Alfanumerico = 1,
        Numerico = 2,
        Data = 5
    }
}
