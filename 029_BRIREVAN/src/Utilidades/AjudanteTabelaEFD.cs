using System.Collections.Generic;
using System.IO;
using BRIREVAN.Utilidades.Interfaces;
using JalteTia.Utilitarios;

namespace BRIREVAN.Utilidades
{
    /// <summary>
    /// Tabelas da EFD (SPED) cujas descrições o AjudanteTabelaEFD consulta.
    /// </summary>
    public enum EnumeradorTabelas
    {
        NCM,
        CFOP,
        NaturezaDaOperacao
    }

    /// <summary>
    /// Descrição de um código numa tabela da EFD. Cada tabela é o arquivo texto publicado
    /// (linhas "codigo|descricao|..."), lido uma vez da pasta TabelasEFD da pasta de configuração
    /// com o nome da tabela (por exemplo TabelasEFD/CFOP.txt). Código ou tabela ausente dá "".
    /// </summary>
    public class AjudanteTabelaEFD : IAjudanteTabelaEFD
    {
        private static readonly IDictionary<EnumeradorTabelas, IDictionary<string, string>> _tabelas =
            new Dictionary<EnumeradorTabelas, IDictionary<string, string>>();

        public EnumeradorTabelas Tabela { get; set; }

        public string ObtenhaDescricao(string codigo)
        {
            string descricao;
            return ObtenhaTabela().TryGetValue(codigo ?? "", out descricao) ? descricao : "";
        }

        private IDictionary<string, string> ObtenhaTabela()
        {
            lock (_tabelas)
            {
                IDictionary<string, string> tabela;
                if (!_tabelas.TryGetValue(Tabela, out tabela))
                {
                    tabela = new Dictionary<string, string>();
                    string arquivo = Path.Combine(Path.Combine(UtilitarioSistema.PastaConfiguracao, "TabelasEFD"), Tabela + ".txt");
                    if (File.Exists(arquivo))
                        foreach (string linha in File.ReadAllLines(arquivo))
                        {
                            string[] campos = linha.Split('|');
                            if (campos.Length > 1 && !tabela.ContainsKey(campos[0]))
                                tabela.Add(campos[0], campos[1]);
                        }
                    _tabelas.Add(Tabela, tabela);
                }
                return tabela;
            }
        }
    }
}
