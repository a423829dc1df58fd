using System.Collections.Generic;
using System.Windows;
using SPED.PrototipoCriador.Uteis.Enumeradores;

namespace SPED.PrototipoCriador.Uteis
{
    /// <summary>
    /// Values are fixed at 0, 1 and 2, so anything that stores or writes the number depends on them
    /// staying in this order.
    /// </summary>
    public enum OrigemMercadoria
    {
        Nacional = 0,
        EstrangeiraDireta = 1,
        EstrangeiraInterno = 2
    }

    /// <summary>
    /// Each value equals its numeric situation code (00, 10, 20 ... 90), so casting to int yields
    /// the code; renumbering would change the output.
    /// </summary>
    public enum TributacaoICMS
    {
        TributadaIntegralmente = 0,
        TributadaIcmsSubstituicaoTributaria = 10,
        ReducaoBaseCalculo = 20,
        IsentaNaoTributadaIcmsSubstituicaoTributaria = 30,
        Isenta = 40,
        NaoTributada = 41,
        Suspensao = 50,
        Diferimento = 51,
        IcmsCobradoAnteriormenteSubstituicaoTributaria = 60,
        ComReducaoBaseCalculoIcmsSubstituicaoTributaria = 70,
        Outras = 90

    }

    public enum TotalizadoresBlocoE
    {
        VlrTotalDebitos = 0,
        VlrTotalCreditos = 1,
        VlrTotalDebitosIPI = 2,
        VlrTotalCreditosIPI = 3,
        // Nomes com que os registros analíticos (C190, C490, C590...) acumulam os mesmos totais.
        DebitoIcms = VlrTotalDebitos,
        SaidaTributadosPorAliquota = VlrTotalDebitos,
        CreditoIcms = VlrTotalCreditos,
        EntradaTributadosPorAliquota = VlrTotalCreditos,
        DebitoIpi = VlrTotalDebitosIPI,
        CreditoIpi = VlrTotalCreditosIPI
    }

    public enum TipoMovimentacao
    {
        /// <summary>
        /// The Description text, not the enum name or number, is the short code for the movement
        /// kind; Devolucao uses two letters.
        /// </summary>
        [System.ComponentModel.Description("E")]
        Entrada = 0,
        [System.ComponentModel.Description("S")]
        Saida = 1,
        [System.ComponentModel.Description("Dv")]
        Devolucao = 2
    }

    public interface IEcfCaixa
    {
        /// <summary>
        /// Número do caixa 
        /// </summary>
        long Caixa { get; set; }

        /// <summary>
        /// Número de serie da ECF
        /// </summary>
        string Serie { get; set; }

        /// <summary>
        /// Código da empresa
        /// </summary>
        int Empresa { get; set; }

        /// <summary>
        /// Modelo da impressora
        /// </summary>
        string Modeloimpressora { get; set; }
        
        /// <summary>
        /// Objeto do grupo de ecf das filiais
        /// </summary>
        IEcfCaixa GrupoEcf { get; set; }

        /// <summary>
        /// Holds the cash registers grouped under this one, the counterpart of GrupoEcf.
        /// </summary>
        IList<IEcfCaixa> ListaFilhos { get; set; }
  
    }
}
