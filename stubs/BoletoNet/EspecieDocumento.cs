// Stand-in for BoletoNet's document species (EspecieDocumento, IEspecieDocumento and the per-bank
// EspecieDocumento_* lists): FEBRABAN's CNAB 240 species table; Banco do Brasil adds its own
// codes 26 to 29. Banco do Brasil and Sicoob keep two-digit codes, the others the plain number.
using System.Collections.Generic;
using System.Linq;

namespace BoletoNet
{
    public interface IEspecieDocumento
    {
        string Codigo { get; set; }
        string Sigla { get; set; }
        string Especie { get; set; }
    }

    public class EspecieDocumento : IEspecieDocumento
    {
        private static readonly string[] Febraban =
        {
            "1", "CH", "Cheque", "2", "DM", "Duplicata Mercantil", "3", "DMI", "Duplicata Mercantil p/ Indicação",
            "4", "DS", "Duplicata de Serviço", "5", "DSI", "Duplicata de Serviço p/ Indicação", "6", "DR", "Duplicata Rural",
            "7", "LC", "Letra de Câmbio", "8", "NCC", "Nota de Crédito Comercial", "9", "NCE", "Nota de Crédito a Exportação",
            "10", "NCI", "Nota de Crédito Industrial", "11", "NCR", "Nota de Crédito Rural", "12", "NP", "Nota Promissória",
            "13", "NPR", "Nota Promissória Rural", "14", "TM", "Triplicata Mercantil", "15", "TS", "Triplicata de Serviço",
            "16", "NS", "Nota de Seguro", "17", "RC", "Recibo", "18", "FAT", "Fatura", "19", "ND", "Nota de Débito",
            "20", "AP", "Apólice de Seguro", "21", "ME", "Mensalidade Escolar", "22", "PC", "Parcela de Consórcio",
            "23", "NF", "Nota Fiscal", "24", "DD", "Documento de Dívida", "99", "OU", "Outros"
        };

        private static readonly string[] ProprioBancoBrasil =
        {
            "26", "W", "Warrant", "27", "DAE", "Dívida Ativa de Estado", "28", "DAM", "Dívida Ativa de Município",
            "29", "DAU", "Dívida Ativa da União"
        };

        public EspecieDocumento() { }

        /// <summary>Takes the acronym and name of the code from the bank's table.</summary>
        public EspecieDocumento(int codigoBanco, string codigo)
        {
            Codigo = codigo;
            var item = Tabela(codigoBanco).FirstOrDefault(e => e.Codigo == codigo);
            if (item != null)
            {
                Sigla = item.Sigla;
                Especie = item.Especie;
            }
        }

        public string Codigo { get; set; }
        public string Sigla { get; set; }
        public string Especie { get; set; }

        protected static List<IEspecieDocumento> Tabela(int codigoBanco)
        {
            bool doisDigitos = codigoBanco == 1 || codigoBanco == 756;
            var origem = codigoBanco == 1 ? Febraban.Concat(ProprioBancoBrasil).ToArray() : Febraban;
            var lista = new List<IEspecieDocumento>();
            for (int i = 0; i < origem.Length; i += 3)
                lista.Add(new EspecieDocumento
                {
                    Codigo = doisDigitos ? origem[i].PadLeft(2, '0') : origem[i],
                    Sigla = origem[i + 1],
                    Especie = origem[i + 2]
                });
            return lista.OrderBy(e => int.Parse(e.Codigo)).ToList();
        }
    }

    public class EspecieDocumento_BancoBrasil : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(1); } }
    public class EspecieDocumento_Santander : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(33); } }
    public class EspecieDocumento_Caixa : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(104); } }
    public class EspecieDocumento_Bradesco : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(237); } }
    public class EspecieDocumento_Itau : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(341); } }
    public class EspecieDocumento_Sicredi : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(748); } }
    public class EspecieDocumento_BNP : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(752); } }
    public class EspecieDocumento_Sicoob : EspecieDocumento { public static List<IEspecieDocumento> CarregaTodas() { return Tabela(756); } }
}
