/*
 * Holds a user's code, name, access type, an inactive flag stored as a long, and a password.
 */
namespace GalraRex.DominioProblema.Cadastros
{
    public class Usuario
    {
        public long Codigo { get; set; }
        public string Nome { get; set; }
        public long TipoDeAcesso { get; set; }
        public long Inativo { get; set; }
        public string Senha { get; set; }
    }
}
