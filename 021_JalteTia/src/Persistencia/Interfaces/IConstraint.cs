using JalteTia.Persistencia.Schema;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa uma restrição no sistema
    ///</summary>
    public interface IConstraint 
    {

        ///<summary>Propriedade que indica o nome da restrição
        ///</summary>
        string Nome { get; set; }

        ///<summary>Propriedade que indica a tabela da restrição
        ///</summary>
        IEntidade Tabela { get; set; }

        ///<summary>Propriedade que indica a coluna da restrição
        ///</summary>
        IColuna Coluna { get; set; }

        ///<summary>Propriedade que indica a tabela que referência a restrição no caso de ser uma chave estrangeira 
        ///</summary>
        IEntidade TabelaReferencia { get; set; }

        ///<summary>Propriedade que indica a coluna que referência a restrição no caso de ser uma chave estrangeira
        ///</summary>
        IColuna ColunaReferencia { get; set; }

        ///<summary>Propriedade que indica o tipo da restrição
        ///</summary>
        ConstraintType TipoConstraint { get; set;}

    }
}
