namespace GalraRex.DominioProblema.Views
{
    /// <summary>
    /// The explicit int values matter if the mode is stored or compared as a number.
    /// </summary>
    public enum ETipoChamadaCadastro : int
    {
       Padrao = 0,
       Confirmacao = 1,

       /// <summary>
       /// The names other screens use for the ordinary call, in which the form saves its record.
       /// </summary>
       Normal = Padrao, Cadastro = Padrao, CADASTRO = Padrao, Salvar = Padrao, Novo = Padrao
    }
}
