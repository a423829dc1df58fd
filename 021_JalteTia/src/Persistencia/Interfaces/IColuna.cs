using System;
using JalteTia.Enumeradores.Persistencia;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa uma coluna no sistema
    ///</summary>
    public interface IColuna
    {
        ///<summary>Propriedade de indica se a coluna é chave primária da tabela
        ///</summary>
        bool IsPrimaryKey { get; set; }

        ///<summary>Propriedade de indica se a coluna é chave estrangeira da tabela
        ///</summary>
        bool IsForeignKey{ get; set; }
        
        ///<summary>Propriedade que indica o nome da coluna na base de dados
        ///</summary>
        string Nome { get; set; }

        ///<summary>Propriedade que identifica o valor padrão para a coluna
        ///</summary>
        string ValorDefault { get; set; }

        ///<summary>Propriedade que identifica o tipo da coluna
        ///</summary>
        Type Tipo { get; set; }

        ///<summary>Propriedade que indica se é obrigatória a existência de valor na coluna ao persistir um objeto com esta coluna no banco de dados
        ///</summary>
        bool Obrigatorio { get; set; }

        ///<summary>Propriedade que indica o tamanho que a coluna de tipo string possui
        ///</summary>
        int Tamanho { get; set; }

        ///<summary>Propriedade que indica a restrição de integridade da coluna na base de dados
        ///</summary>
        EnumeradorTipoConstraint ConstraintAssociada { get; set; }

        ///<summary>Indica que a coluna deve ser representada por uma string que concatena os parametros da coluna
        ///</summary>
        ///<returns>Uma string que concatena os parametros da coluna</returns>
        string ToString();
    }

}
