// Stand-in for FastReport's data sources: a registered collection of business objects, bound
// into a table of their public properties (one row per object) when the report is prepared.
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;

namespace FastReport.Data
{
    public class DataSourceBase
    {
        private readonly IEnumerable _dados;

        public DataSourceBase(string name, IEnumerable dados)
        {
            Name = name;
            _dados = dados;
        }

        public string Name { get; private set; }
        public bool Enabled { get; set; }

        public DataTable Prepare()
        {
            var tabela = new DataTable(Name);
            var linhas = _dados.Cast<object>().Where(o => o != null).ToList();
            if (linhas.Count == 0)
                return tabela;
            var propriedades = linhas[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList();
            foreach (var p in propriedades)
                tabela.Columns.Add(p.Name, typeof(string));
            foreach (var linha in linhas)
                tabela.Rows.Add(propriedades.Select(p => (object)System.Convert.ToString(p.GetValue(linha, null))).ToArray());
            return tabela;
        }
    }
}
