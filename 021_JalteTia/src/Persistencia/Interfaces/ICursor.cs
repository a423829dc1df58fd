using System;
using System.Collections;
using System.Collections.Generic;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Indica o cursor de um cmdDataReader
    ///</summary>
    public interface ICursor : IDisposable
    {
        ///<summary>Move para o próximo registro do cursor
        ///</summary>
        bool Proximo();

        /// <summary>
        /// Number of rows affected by the statement that produced this cursor, as reported by the
        /// underlying reader.
        /// </summary>
        int RegistrosAfetados();

        ///<summary>Obtém o valor de um campo
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo</param>
        ///<returns>Object</returns>
        object ObtenhaValor(string nomeDoCampo);

        ///<summary>Obtém o valor de um campo
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo no cursor</param>
        ///<returns>Object</returns>
        object ObtenhaValor(int posicaoDoCampo);
        
        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo na coluna pesquisada</param>
        ///<returns>Integer</returns>
        int ObtenhaInteiro(string nomeDoCampo);

        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo na coluna pesquisada</param>
        ///<returns>Integer</returns>
        int ObtenhaInteiro(int posicaoDoCampo);

        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo na coluna pesquisada</param>
        ///<returns>Short</returns>
        short ObtenhaShort(int posicaoDoCampo);

        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo na coluna pesquisada</param>
        ///<returns>Short</returns>
        short ObtenhaShort(string nomeDoCampo);

        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo na coluna pesquisada</param>
        ///<returns>Long</returns>
        long ObtenhaLongo(string nomeDoCampo);

        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo na coluna pesquisada</param>
        ///<returns>Long</returns>
        long ObtenhaLongo(int posicaoDoCampo);

        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo na coluna pesquisada</param>
        ///<returns>String</returns>
        string ObtenhaString(string nomeDoCampo);

        ///<summary>Método que obtém valor da coluna especificada
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo na coluna pesquisada</param>
        ///<returns>String</returns>
        string ObtenhaString(int posicaoDoCampo);

        ///<summary>Retorna o valor do campo especificado como Double
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo</param>
        ///<returns>Double</returns>
        double ObtenhaDouble(string nomeDoCampo);

        ///<summary>Retorna o valor do campo especificado como Double
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo no cursor</param>
        ///<returns>Double</returns>
        double ObtenhaDouble(int posicaoDoCampo);

        ///<summary>Retorna o valor do campo especificado como decimal
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo</param>
        ///<returns>Decimal</returns>
        decimal ObtenhaDecimal(string nomeDoCampo);

        ///<summary>Retorna o valor do campo especificado como decimal
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo no cursor</param>
        ///<returns>Decimal</returns>
        decimal ObtenhaDecimal(int posicaoDoCampo);

        ///<summary>Retorna o valor do campo especificado como booleano
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo</param>
        ///<returns>Bool</returns>
        bool ObtenhaBoleano(string nomeDoCampo);

        ///<summary>Retorna o valor do campo especificado como booleano
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo no cursor</param>
        ///<returns>Bool</returns>
        bool ObtenhaBoleano(int posicaoDoCampo);

        ///<summary>Retorna o valor do campo especificado como DateTime
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo na coluna pesquisada</param>
        ///<returns>DateTime</returns>
        DateTime ObtenhaData(string nomeDoCampo);

        ///<summary>Retorna o valor do campo especificado como DateTime
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo no cursor</param>
        ///<returns>DateTime</returns>
        DateTime ObtenhaData(int posicaoDoCampo);

        ///<summary>Método que indica se existe próximo registro pesquisado pelo cursor
        ///</summary>
        bool ExisteProximo();

        ///<summary>Método que retorna se o campo está vazio
        ///</summary>
        ///<param name="nomeDoCampo">Nome do campo pesquisado</param>
        ///<returns>Bool</returns>
        bool EhNulo(string nomeDoCampo);

        ///<summary>Método que retorna se o campo está vazio
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo no cursor</param>
        ///<returns>Bool</returns>
        bool EhNulo(int posicaoDoCampo);

        ///<summary>Método que retorna o nome do campo
        ///</summary>
        ///<param name="posicaoDoCampo">Posição do campo no cursor</param>
        ///<returns>String</returns>
        string ObtenhaNome(int posicaoDoCampo);

        ///<summary>Método que retorna a quantidade de campos do cursor
        ///</summary>
        ///<returns>Inteiro</returns>
        int QuantidadeCampos();

        /// <summary>
        /// Reads every remaining row into a list of rows, each row being a list of its field values
        /// in column order.
        /// </summary>
        IList<IList> ObtenhaValores();
    }
}
