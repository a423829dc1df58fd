/*
 * Lists the query comparison criteria. The later members are aliases that reuse the first seven
 * values, so ComecaCom and Inicio both equal Inicia (1).
 */
namespace GalraRex.DominioProblema.Consultas
{
    public enum ECriterioConsulta
    {
        Contem = 0,
        Inicia = 1,
        Termina = 2,
        Maior = 3,
        Menor = 4,
        Igual = 5,
        Diferente = 6,
        // The same criteria under the names the controllers and mappers use.
        Contendo = Contem,
        ContendoFiltro = Contem,
        ComecaCom = Inicia,
        Inicio = Inicia,
        Iniciando = Inicia,
        TerminaCom = Termina,
        Fim = Termina,
        Finalizando = Termina,
        CorrespondendoAoFiltro = Igual,
        MaiorQue = Maior,
        MenorQue = Menor,
        /// <summary>
        /// This equals Igual (5), so a switch cannot carry case labels for both.
        /// </summary>
        EXATAMENTE = Igual
    }
}
