// Stand-in for BoletoNet's wallets (Carteira, ICarteira and the per-bank Carteira_* lists): the
// collection wallets each bank publishes, with the number the slip carries and its code.
using System.Collections.Generic;

namespace BoletoNet
{
    public interface ICarteira
    {
        int NumeroCarteira { get; set; }
        string Codigo { get; set; }
        string Descricao { get; set; }
    }

    public class Carteira : ICarteira
    {
        public Carteira(int codigoBanco)
        {
            CodigoBanco = codigoBanco;
        }

        public int CodigoBanco { get; private set; }
        public int NumeroCarteira { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }

        protected static List<ICarteira> Lista(int codigoBanco, params object[] numeroCodigoDescricao)
        {
            var lista = new List<ICarteira>();
            for (int i = 0; i < numeroCodigoDescricao.Length; i += 3)
                lista.Add(new Carteira(codigoBanco)
                {
                    NumeroCarteira = (int)numeroCodigoDescricao[i],
                    Codigo = (string)numeroCodigoDescricao[i + 1],
                    Descricao = (string)numeroCodigoDescricao[i + 2]
                });
            return lista;
        }
    }

    public class Carteira_BancoBrasil : Carteira
    {
        public Carteira_BancoBrasil() : base(1) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(1, 11, "11", "Cobrança Simples", 17, "17", "Cobrança Direta Especial", 18, "18", "Cobrança Simples");
        }
    }

    public class Carteira_Santander : Carteira
    {
        public Carteira_Santander() : base(33) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(33, 101, "101", "Cobrança Simples Rápida com Registro", 102, "102", "Cobrança Simples sem Registro", 201, "201", "Penhor Rápida com Registro");
        }
    }

    public class Carteira_Caixa : Carteira
    {
        public Carteira_Caixa() : base(104) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(104, 14, "RG", "Cobrança Registrada", 24, "SR", "Cobrança Sem Registro");
        }
    }

    public class Carteira_Bradesco : Carteira
    {
        public Carteira_Bradesco() : base(237) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(237, 6, "06", "Cobrança sem Registro", 9, "09", "Cobrança com Registro");
        }
    }

    public class Carteira_Itau : Carteira
    {
        public Carteira_Itau() : base(341) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(341, 109, "109", "Direta Eletrônica sem Emissão", 112, "112", "Escritural Eletrônica", 175, "175", "Sem Registro sem Emissão");
        }
    }

    public class Carteira_Sicredi : Carteira
    {
        public Carteira_Sicredi() : base(748) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(748, 1, "1", "Cobrança com Registro", 3, "3", "Cobrança sem Registro");
        }
    }

    public class Carteira_BNP : Carteira
    {
        public Carteira_BNP() : base(752) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(752, 1, "1", "Cobrança Simples");
        }
    }

    public class Carteira_Sicoob : Carteira
    {
        public Carteira_Sicoob() : base(756) { }
        public static List<ICarteira> CarregaTodas()
        {
            return Lista(756, 1, "1", "Cobrança Simples com Registro", 3, "3", "Cobrança Garantida Caucionada");
        }
    }
}
