namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    /// <summary>
    /// Comparison chosen for a lookup. The names the callers use for one comparison share its
    /// value.
    /// </summary>
    public enum ECriterioConsulta
    {
        Contem = 1,
        Inicia = 2,
        Termina = 3,
        Maior = 4,
        Menor = 5,
        Igual = 6,
        Diferente = 7,
        QueContenha = Contem, QueIniciaCom = Inicia, QueTerminaCom = Termina,
        MaiorQue = Maior, MenorQue = Menor, DIFERENTE = Diferente
    }
}
