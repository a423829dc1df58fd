using System;

namespace BRIREVAN.InterfacesNegocio
{
    using JalteTia.Enumeradores.Apresentacao;
    using JalteTia.Enumeradores.DominioProblema;
    using static BRIREVAN.Formatacao.DelagateFromatacao;
    //
    // Atributos de um campo:
    // Entrada - é um valor de entrada no registro atual
    // Saída - é um valor de saída no registro atual
    //
    public interface ICampo : IInformacaoDigital
    {
        /// <summary>
        /// A field's Numero is the key IValorRegistro uses to read and assign its value within a
        /// record.
        /// </summary>
        int Numero { get; }
        String Mnemonico { get; }
        String Descricao { get; }
        EnumeradorFormato Formato { get; }
        int Tamanho { get; }
        int PosicaoInicial { get; }
        int Posicao { get; }
        int CasasDecimais { get; }
        EnumeradorObrigatoriedade Entrada { get; }
        /// <summary>
        /// Entrada and Saida give required-ness separately for input and output in the current
        /// record.
        /// </summary>
        EnumeradorObrigatoriedade Saida { get; }
        DelegateFormatador Formatador { get; }       
    }
}
