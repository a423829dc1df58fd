// Stand-in for BoletoNet's collection instructions (IInstrucao, Instrucao, Instrucoes and the
// per-bank Instrucao_* classes): a bank's instruction code, its day count and printed text.
using System.Collections.Generic;

namespace BoletoNet
{
    public interface IInstrucao
    {
        int Codigo { get; set; }
        int QuantidadeDias { get; set; }
        string Descricao { get; set; }
    }

    public class Instrucao : IInstrucao
    {
        public Instrucao(int codigoBanco)
        {
            CodigoBanco = codigoBanco;
        }

        public int CodigoBanco { get; private set; }
        public int Codigo { get; set; }
        public int QuantidadeDias { get; set; }
        public string Descricao { get; set; }
    }

    public class Instrucoes : List<IInstrucao>
    {
    }

    public class Instrucao_BancoBrasil : Instrucao
    {
        /// <summary>
        /// Descricao is left null in this stub, while BoletoNet's class fills it with the
        /// instruction's printed text chosen from the code.
        /// </summary>
        public Instrucao_BancoBrasil(int codigo, int dias = 0) : base(1) { Codigo = codigo; QuantidadeDias = dias; }
    }

    public class Instrucao_Santander : Instrucao
    {
        public Instrucao_Santander(int codigo, int dias = 0) : base(33) { Codigo = codigo; QuantidadeDias = dias; }
    }

    public class Instrucao_Caixa : Instrucao
    {
        public Instrucao_Caixa(int codigo, int dias = 0) : base(104) { Codigo = codigo; QuantidadeDias = dias; }
    }

    public class Instrucao_Bradesco : Instrucao
    {
        public Instrucao_Bradesco(int codigo, int dias = 0) : base(237) { Codigo = codigo; QuantidadeDias = dias; }
    }

    public class Instrucao_Itau : Instrucao
    {
        public Instrucao_Itau(int codigo, int dias = 0) : base(341) { Codigo = codigo; QuantidadeDias = dias; }
    }

    public class Instrucao_BNP : Instrucao
    {
        public Instrucao_BNP(int codigo, int dias = 0) : base(752) { Codigo = codigo; QuantidadeDias = dias; }
    }

    public class Instrucao_Sicoob : Instrucao
    {
        public Instrucao_Sicoob(int codigo, int dias = 0) : base(756) { Codigo = codigo; QuantidadeDias = dias; }
    }
}
