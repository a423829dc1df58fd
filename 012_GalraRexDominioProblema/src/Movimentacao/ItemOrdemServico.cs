namespace GalraRex.DominioProblema.Movimentacao
{
    /// <summary>
    /// One line of a service order (product, service, customer good, defect or reason), as
    /// MapeadorOrdemServico fills it for printing.
    /// </summary>
    public class ItemOrdemServico
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Identificador { get; set; }
        public double Quantidade { get; set; }
        public string Unidade { get; set; }
        public double ValorUnitario { get; set; }
        public double ValorDesconto { get; set; }
        public double ValorTotal { get; set; }
        public string Localizacao1 { get; set; }
        public string Localizacao2 { get; set; }
        public string Localizacao3 { get; set; }
    }
}
