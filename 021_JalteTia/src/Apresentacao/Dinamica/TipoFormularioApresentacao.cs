namespace JalteTia.Apresentacao.Dinamica
{
    /// <summary>
    /// Identificadores de EnumeradorNegocioApresentacao que escolhem o formulário dinâmico.
    /// </summary>
    public enum TipoFormularioApresentacao
    {
        CRUD = 1,
        Processo = 2
    }
}
