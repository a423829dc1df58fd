namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    /// <summary>
    /// Record kind that a lookup searches. The screens name each kind Cadastro_..., the
    /// controller by the record; both names share one value.
    /// </summary>
    public enum ETipoCadastro
    {
        Aparelho = 1,
        Equipe = 2,
        MotivoNaoVenda = 3,
        Cliente = 4,
        AgendaVisita = 5,
        DefinicaoVendedor = 6,
        ListaPreco = 7,
        Produto = 8,
        Cadastro_Aparelho = Aparelho, Cadastro_Equipe = Equipe, Cadastro_Motivo_Nao_Venda = MotivoNaoVenda,
        Cadastro_Cliente = Cliente, Cadastro_Agenda_Visita = AgendaVisita,
        Cadastro_Definicao_Vendedor = DefinicaoVendedor, Cadastro_Listas_Preco = ListaPreco,
        Cadastro_Produto = Produto
    }
}
