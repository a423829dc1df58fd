/*
 * Gathers the input for one slip generation run: the configuration, the titles with their own
 * messages, messages shared by all slips, and flags for e-mail, fines, interest, discount, protest
 * and message printing. Only MensagensGeral is created by the constructor; Configuracao and
 * Titulos start null.
 */
using System.Collections.Generic;
using MivoZa.DominioProblema.Entidades;

namespace MivoZa.DominioProblema.Movimentações
{
    public class GeracaoBoleto
    {
        public ConfiguracaoBoleto Configuracao { get; set; }
        public List<TituloBoleto> Titulos { get; set; }
        public List<MensagemBoleto> MensagensGeral { get; set; }
        public bool EnviarEmail { get; set; }

        public bool Multa { get; set; }
        public bool Juros { get; set; }
        public bool Desconto { get; set; }
        public bool Protestar { get; set; }
        public bool ProtestoDiasUteis { get; set; }
        public int CodigoProtesto { get; set; }
        public bool ImprimirMensagensPadrao { get; set; }
        public bool ImprimirPontoLocacao { get; set; }
        public int DiasProtesto { get; set; }
        public string NomeArquivo { get; set; }
        public int QtdDiasJuros { get; set; }
        public int QtdDiasMulta { get; set; }

        public GeracaoBoleto()
        {
            MensagensGeral = new List<MensagemBoleto>();
        }
    }
}
