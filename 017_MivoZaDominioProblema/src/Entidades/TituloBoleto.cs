/*
 * Pairs a financial title with messages for its slip. The message list starts empty, and Titulo
 * stays null until set.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Financeiro;

namespace MivoZa.DominioProblema.Entidades
{
    public class TituloBoleto
    {
        public TituloFinanceiro Titulo { get; set; }
        public List<MensagemBoleto> Mensagens { get; set; }

        public TituloBoleto()
        {
            Mensagens = new List<MensagemBoleto>();
        }
    }
}
