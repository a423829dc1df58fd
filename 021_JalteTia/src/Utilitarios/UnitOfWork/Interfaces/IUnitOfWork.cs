namespace JalteTia.Utilitarios.UnitOfWork.Interfaces
{
    /// <summary>
    /// Keeps one item of T that is written to a file when accepted.
    /// </summary>
    public interface IUnitOfWork<T>
    {
        T ObtenhaItem();
        void Atualizar(T entity);
        void Incluir(T entity);
        void Substituir(T entity);
        void Excluir(T entity);
        void Limpar();
        bool Existe();
        void Aceitar();
    }
}
