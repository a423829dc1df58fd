// Stand-in for BoletoNet's protest codes (ICodigoProtesto and the CodigoProtesto_* classes):
// FEBRABAN's CNAB 240 protest code table, which each bank's class uses, and the checks that tell
// protest, business-day protest, no protest and negative listing apart.
using System.Collections.Generic;
using System.Linq;

namespace BoletoNet
{
    public interface ICodigoProtesto
    {
        int Codigo { get; set; }
        string Descricao { get; set; }
    }

    public class CodigoProtesto_BancoPadrao : ICodigoProtesto
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }

        public static List<ICodigoProtesto> CarregaTodas()
        {
            return new List<ICodigoProtesto>
            {
                new CodigoProtesto_BancoPadrao { Codigo = 1, Descricao = "Protestar Dias Corridos" },
                new CodigoProtesto_BancoPadrao { Codigo = 2, Descricao = "Protestar Dias Úteis" },
                new CodigoProtesto_BancoPadrao { Codigo = 3, Descricao = "Não Protestar" },
                new CodigoProtesto_BancoPadrao { Codigo = 4, Descricao = "Protestar Fim Falimentar - Dias Úteis" },
                new CodigoProtesto_BancoPadrao { Codigo = 5, Descricao = "Protestar Fim Falimentar - Dias Corridos" },
                new CodigoProtesto_BancoPadrao { Codigo = 8, Descricao = "Negativação sem Protesto" },
                new CodigoProtesto_BancoPadrao { Codigo = 9, Descricao = "Cancelamento Protesto Automático" }
            };
        }

        public bool VerificarSeECodigoProtestar(int codigo) { return new[] { 1, 2, 4, 5 }.Contains(codigo); }
        public bool VerificarSeECodigoProtestarDiasUteis(int codigo) { return codigo == 2 || codigo == 4; }
        public bool VerificarSeECodigoNaoProtestar(int codigo) { return codigo == 3; }
        public bool VerificarSeECodigoNegativar(int codigo) { return codigo == 8; }
    }

    public class CodigoProtesto_BancoBrasil : CodigoProtesto_BancoPadrao { }
    public class CodigoProtesto_BancoSantander : CodigoProtesto_BancoPadrao { }
    public class CodigoProtesto_BancoCaixa : CodigoProtesto_BancoPadrao { }
    public class CodigoProtesto_BancoItau : CodigoProtesto_BancoPadrao { }
    public class CodigoProtesto_BancoBradesco : CodigoProtesto_BancoPadrao { }
    public class CodigoProtesto_BancoBNP : CodigoProtesto_BancoPadrao { }
}
