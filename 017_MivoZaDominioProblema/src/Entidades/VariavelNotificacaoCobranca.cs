/*
 * Pairs a display name and a variable text with the kind of content, EVariaveisConteudo, that it
 * refers to.
 */
using GalraRex.DominioProblema.Enumeradores;

namespace MivoZa.DominioProblema.Entidades
{
    public class VariavelNotificacaoCobranca
    {
        public string NomeExibicao { get; set; }
        public string Variavel { get; set; }
        public EVariaveisConteudo ConteudoVariavel { get; set; }
    }
}
