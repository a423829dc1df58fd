namespace JalteTia.Seguranca.Interfaces
{
    ///<summary>Esta interface representa um mapa de visibilidade no sistema
    ///</summary>
    public interface IMapaVisibilidade
    {
        ///<summary>Indica a visibilidade da tabela de acordo com o usúario e a diretiva
        ///</summary>
        string ObtenhaVisibilidadeTabela(string nomeTabela);
    }
}
