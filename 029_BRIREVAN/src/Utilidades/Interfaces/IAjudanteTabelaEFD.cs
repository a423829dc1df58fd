namespace BRIREVAN.Utilidades.Interfaces
{
    /// <summary>
    /// Consulta de descrições nas tabelas da EFD.
    /// </summary>
    public interface IAjudanteTabelaEFD
    {
        EnumeradorTabelas Tabela { get; set; }

        string ObtenhaDescricao(string codigo);
    }
}
