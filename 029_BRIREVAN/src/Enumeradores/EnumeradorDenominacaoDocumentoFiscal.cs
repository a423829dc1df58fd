/*
 * Defines the fixed set of fiscal document denominations as JalteTia enumerator values, each
 * pairing a two-letter text code with a readable description. Every static property builds a fresh
 * instance on each read, so two reads are separate objects. Comparing them therefore relies on
 * whatever equality the base class defines, not on reference identity.
 */
using System;
using JalteTia.Enumeradores;

namespace BRIREVAN.Enumeradores
{
/// <summary>
/// Enumerador que representa os tipos possíveis de documentos Fiscais 
/// Executa os seguintes controles:
/// 	- Opera com conjunto bem definido de valores possíveis, que são previamente definidos.
/// 	- Define a ordem natural dos valores contidos em seu conjunto.
/// </summary>

    public class EnumeradorDenominacaoDocumentoFiscal : EnumeradorAbstrato<EnumeradorDenominacaoDocumentoFiscal>
    {
        #region Construtor
        /// <summary>
        /// Passes the code and description to the base class; the static properties below use this
        /// form with a two-letter string code.
        /// </summary>
        public EnumeradorDenominacaoDocumentoFiscal(Object id, String descricao)
            : base(id, descricao)
        {

        }

        /// <summary>
        /// Builds a value from its code alone and passes no description to the base class.
        /// </summary>
        public EnumeradorDenominacaoDocumentoFiscal(Object id)
            : base(id)
        {

        }
        #endregion

        #region Propriedades
        public static EnumeradorDenominacaoDocumentoFiscal CONFERENCIA_MESA
        {
            get { return new EnumeradorDenominacaoDocumentoFiscal("CM", "Conferência de Mesa"); }
        }

        public static EnumeradorDenominacaoDocumentoFiscal REGISTRO_VENDA
        {
          get   { return new EnumeradorDenominacaoDocumentoFiscal("RV","Registro de Venda");  }
        }

        public static EnumeradorDenominacaoDocumentoFiscal COMPROVANTE_CREDITO_DEBITO
        {
          get   { return new EnumeradorDenominacaoDocumentoFiscal("CC","Comprovante de Crédito ou Débito");  }
        }

        public static EnumeradorDenominacaoDocumentoFiscal COMPROVANTE_NAO_FISCAL
        {
          get   { return new EnumeradorDenominacaoDocumentoFiscal("CN","Comprovante Não-Fiscal");  }
        }

        public static EnumeradorDenominacaoDocumentoFiscal COMPROVANTE_NAO_FISCAL_CANCELAMENTO
        {
          // The cancellation receipt is coded NC, the same two letters as the non-fiscal receipt's
          // CN in reverse order, so matching by code must compare the exact text.
          get   { return new EnumeradorDenominacaoDocumentoFiscal("NC","Comprovante Não-Fiscal Cancelamento");  }
        }

        public static EnumeradorDenominacaoDocumentoFiscal RELATORIO_GERENCIAL
        {
            get { return new EnumeradorDenominacaoDocumentoFiscal("RG", "Relatório Gerencial"); }
        }
        #endregion
    }
}
