using System;
using JalteTia.Enumeradores.Persistencia;

namespace JalteTia.Persistencia.CriterioConsulta
{
    /// <summary>
    /// Classe que mapeia a correspondencia entre uma propriedade de uma entidades e a respectiva coluna na tabela;
    /// </summary>
    public class MapaPropriedadeColuna
    {
        /// <summary>
        /// TIpo de informacao da coluna;
        /// </summary>
        public EnumeradorTipoInformacao TipoInformacao { get; set; }
        /// <summary>
        /// Propriedade com que o conteudo sera preenchido na entidade;
        /// </summary>
        public String Propriedade { get; set; }
        /// <summary>
        /// Coluna desde mapa de conteudo
        /// </summary>
        public String Coluna { get; set; }
    }
}
