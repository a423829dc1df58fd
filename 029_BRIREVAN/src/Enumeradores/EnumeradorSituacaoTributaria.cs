using System;
using JalteTia.Enumeradores;

namespace BRIREVAN.Enumeradores 
{
/// <summary>
/// Enumerador que representa os tipos possíveis de Situação Tribututária 
/// Executa os seguintes controles:
/// 	- Opera com conjunto bem definido de valores possíveis, que são previamente definidos.
/// 	- Define a ordem natural dos valores contidos em seu conjunto.
/// </summary>
    public class EnumeradorSituacaoTributaria : EnumeradorAbstrato<EnumeradorSituacaoTributaria>
    {
        #region Construtor
        public EnumeradorSituacaoTributaria(Object id, String descricao)
            : base(id, descricao)
        {

        }

        public EnumeradorSituacaoTributaria(Object id)
            : base(id)
        {

        }
        #endregion

        #region Propriedades
        /// <summary>
        /// The Ids are char values, not strings, so a comparison with a string Id does not match.
        /// </summary>
        public static EnumeradorSituacaoTributaria ISENTO
        {
            get { return new EnumeradorSituacaoTributaria('I', "Isento"); }
        }

        public static EnumeradorSituacaoTributaria NAO_TRIBUTADO
        {
          get   { return new EnumeradorSituacaoTributaria('N',"Não Tributado") ; }
        }

        public static EnumeradorSituacaoTributaria SUBSTITUICAO_TRIBUTARIA
        {
          get   { return new EnumeradorSituacaoTributaria('F',"Substituição Tributária"); }
        }

        public static EnumeradorSituacaoTributaria TRIBUTADO_ICMS
        {
          get   { return new EnumeradorSituacaoTributaria('T',"Tributado pelo ICMS") ; }
        }

        public static EnumeradorSituacaoTributaria TRIBUTADO_ISSQN
        {
          get   { return new EnumeradorSituacaoTributaria('S',"Tributado pelo ISSQN"); }
        }
        #endregion
    }
}
