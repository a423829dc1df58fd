using System.Data;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa um parâmetro no sistema
    ///</summary>
    public interface IParametro 
    {
        /// <summary>
        /// Nome do parâmetro
        /// </summary>
        string Nome { get; set; }

        /// <summary>
        /// Valores que contém os parâmetros
        /// </summary>
        object Valor { get; set; }

        /// <summary>
        /// Tipo do parâmetro
        /// </summary>
        DbType Tipo { get; set; }

    }

}
