namespace ExportadorDeDados.DominioProblema.NeoGrid.Cadastros
{
    /// <summary>
    /// A client as NeoGrid receives it; Codigo is the client's CNPJ/CPF.
    /// </summary>
    public class Cliente
    {
        public string Codigo { get; set; }
        public int CEP { get; set; }
        public string UF { get; set; }
        public string Cidade { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public string Nome { get; set; }
        public string CodigoSegmento { get; set; }
        public string FrequenciaVisita { get; set; }
        public string Telefone { get; set; }
        public string Contato { get; set; }
    }
}
