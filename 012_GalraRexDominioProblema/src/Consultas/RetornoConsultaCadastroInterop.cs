/*
 * Returns one registry search hit as a code and a description, both strings.
 */
namespace GalraRex.DominioProblema.Consultas
{
    public class RetornoConsultaCadastroInterop : IRetornoConsultaCadastroInterop
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
