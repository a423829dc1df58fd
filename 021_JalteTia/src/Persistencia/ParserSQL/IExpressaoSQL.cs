namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>Esta classe representa uma expressão SQL
    ///</summary>
    public interface IExpressaoSQL
    {
        ///<summary> Método responsável por todo o processamento relacionado com o Visitor
        ///</summary>
        ///<param name="Visitante">Visitor da classe pai</param>
        void Aceite(IVisitorExpressaoSQL Visitante);

        ///<summary> Método responsável por converter  a expressao em sql para a StringBuilder
        ///</summary>
        SqlStringBuilder ToSql(); 
        
    }
}
