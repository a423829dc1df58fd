

/*
 * Every field on this sheet, including dates and money amounts, is a string. Values therefore
 * arrive already formatted, and nothing here parses, checks or sums them.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {
    /// <summary>
    /// Define as operações comuns utilizadas em uma um FolhaCarne 
    /// </summary>
    public interface IFolhaCarne {

        #region Propriedades

        string NomeEmpresa {
            get;
            set;
        }

        string Cnpj {
            get;
            set;
        }

        /// <summary>
        /// Dates are text too, so sorting or comparing emission or due dates through these
        /// properties works character by character, not by calendar order.
        /// </summary>
        string DataEmissao
        {
            get;
            set;
        }

        string Vencimento
        {
            get;
            set;
        }

        string NumeroPedido {
            get;
            set;
        }

        string NumeroParcela {
            get;
            set;
        }

        string NumeroPlano {
            get;
            set;
        }

        /// <summary>
        /// Amounts are strings, so any arithmetic between prestação, desconto, permanência and
        /// recebido must parse them first, and the result has to be formatted back before it is
        /// stored.
        /// </summary>
        string ValorPrestacao {
            get;
            set;
        }

        string ValorDesconto {
            get;
            set;
        }

        string ValorPermanencia {
            get;
            set;
        }

        string ValorRecebido {
            get;
            set;
        }

        string Telefone {
            get;
            set;
        }

        string Contrato {
            get;
            set;
        }

        string CodigoCliente {
            get;
            set;
        }

        string NomeCliente {
            get;
            set;
        }

        string CodigoVendedor {
            get;
            set;
        }

        string NomeVendedor {
            get;
            set;
        }
        #endregion
    }
}
