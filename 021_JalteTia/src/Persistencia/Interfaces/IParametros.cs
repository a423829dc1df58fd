using System.Collections.Generic;
using System.Data;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa a coleção de parâmetros que podem ser passados para comandos no sistema
    ///</summary>
    public interface IParametros: ICollection<IParametro>
    {
        ///<summary> Método que adiciona um parâmetro a partir do nome e valor
        ///</summary>
        ///<param name="nome">Nome do Parâmetro</param>
        ///<param name="valor">Valor do Parâmetro</param>
        void Adicione(string nome, object valor);

        ///<summary> Método que adiciona um parâmetro a partir do nome, valor e tipo
        ///</summary>
        ///<param name="nome">Nome do Parâmetro</param>
        ///<param name="valor">Valor do Parâmetro</param>
        ///<param name="tipo">Tipo do Parâmetro</param>
        void Adicione(string nome, object valor, DbType tipo);

        ///<summary> Método que obtém o valor de um parâmetros da coleção
        ///</summary>
        ///<param name="nome">Nome do Parâmetro</param>
        ///<returns>Valor do Parâmetro</returns>
        object ObtenhaValor(string nome);

        ///<summary> Método que obtém um parâmetro da coleção
        ///</summary>
        ///<param name="nome">Nome do Parâmetro</param>
        ///<returns>Parâmetro</returns>
        IParametro Obtenha(string nome);

        ///<summary> Método que limpa a coleção de parâmetros
        ///</summary>
        void Limpe();

        ///<summary> Propriedade que indica a quantidade de parâmetros presentes na coleção
        ///</summary>
        int Quantidade { get; }
        
    }

}
