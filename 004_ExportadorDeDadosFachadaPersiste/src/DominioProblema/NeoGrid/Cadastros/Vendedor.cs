using System;

namespace ExportadorDeDados.DominioProblema.NeoGrid.Cadastros
{
    /// <summary>
    /// A salesman with his supervisor and manager; Status is "A" (active) or "I" (inactive).
    /// </summary>
    public class Vendedor
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string CodigoSupervisor { get; set; }
        public string NomeSupervisor { get; set; }
        public string CodigoGerente { get; set; }
        public string NomeGerente { get; set; }
        public string Status { get; set; }
        public DateTime DataDesligamento { get; set; }
    }
}
