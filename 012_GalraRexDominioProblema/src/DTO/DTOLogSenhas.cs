namespace GalraRex.DominioProblema.DTO
{
    /// <summary>
    /// One line of the password log report, as MapeadorRelatoriosResultados.ObterLogDeSenhas fills
    /// it; date and time are kept as text.
    /// </summary>
    public class DTOLogSenhas
    {
        public long CodigoUsuario { get; set; }
        public string NomeUsuario { get; set; }
        public string Data { get; set; }
        public string Hora { get; set; }
        public string Historico { get; set; }
        public string Observacoes { get; set; }
        public string Tela { get; set; }
    }
}
