using System.Collections.Generic;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta classe representa uma etidade mapeada para Tabela
    ///</summary>
    public interface IEntidade
    {
        ///<summary>Propriedade que indica o nome da tabela na base de dados
        ///</summary>
        string Nome { get; set; }
        
        ///<summary>Propriedade que indica a lista de colunas da tabela
        ///</summary>
        IList<IColuna> Colunas{ get; set; }

        ///<summary>Propriedade que indica a lista de restrições que estão associadas a tabela
        ///</summary>
        IList<IConstraint> Constraints{ get; set; }

        ///<summary>Propriedade que indica se a tabela é uma tabela chave mestre que poder ser compartilhada para todas as bases de dados
        ///</summary>
        bool Mestre { get; set; }

        ///<summary>Indica que a tabela deve ser representada por uma string que concatena o nome e as colunas da tabela
        ///</summary>
        ///<returns>Uma string que concatena o nome e as colunas da tabela</returns>
        string ToString();

        ///<summary>Obtém uma coluna da tabela
        ///</summary>
        ///<param name="nome">Nome da coluna</param>
        ///<returns>Objeto que implementa a interface IColuna</returns>
        IColuna ObtenhaColuna(string nome);
    }
}
