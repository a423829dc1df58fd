// Stand-in for FastReport's data sources: a registered collection of business objects, bound
// into tables when the report is prepared: one row per object with its plain properties, the
// properties of the objects it holds as columns named by their path (RelatorioPadrao.Empresa),
// and each list it holds as a table of its own named by its path (DTORelatorioRemessa.ListaRemessas),
// bound the same way, down to the nesting level given at registration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace FastReport.Data
{
    public class DataSourceBase
    {
        private readonly IEnumerable _dados;
        private readonly int _nivelMaximo;

        public DataSourceBase(string name, IEnumerable dados, int nivelMaximo)
        {
            Name = name;
            _dados = dados;
            _nivelMaximo = nivelMaximo;
        }

        public string Name { get; private set; }
        public bool Enabled { get; set; }

        public List<DataTable> Prepare()
        {
            var tabelas = new List<DataTable>();
            Preencha(tabelas, Name, _dados, 1);
            return tabelas;
        }

        private void Preencha(List<DataTable> tabelas, string nome, IEnumerable objetos, int nivel)
        {
            var tabela = tabelas.FirstOrDefault(t => t.TableName == nome);
            if (tabela == null)
                tabelas.Add(tabela = new DataTable(nome));
            foreach (var objeto in objetos.Cast<object>().Where(o => o != null))
            {
                var valores = new Dictionary<string, string>();
                if (Simples(objeto.GetType()))
                    valores["Valor"] = Convert.ToString(objeto);
                else
                    Leia(tabelas, nome, "", objeto, nivel, valores);
                foreach (var coluna in valores.Keys.Where(c => !tabela.Columns.Contains(c)))
                    tabela.Columns.Add(coluna, typeof(string));
                var linha = tabela.NewRow();
                foreach (var valor in valores)
                    linha[valor.Key] = valor.Value;
                tabela.Rows.Add(linha);
            }
        }

        private void Leia(List<DataTable> tabelas, string tabela, string caminho, object objeto, int nivel, Dictionary<string, string> valores)
        {
            foreach (var p in objeto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var valor = p.GetValue(objeto, null);
                if (Simples(p.PropertyType))
                    valores[caminho + p.Name] = Convert.ToString(valor);
                else if (valor == null || nivel >= _nivelMaximo)
                    continue;
                else if (valor is IEnumerable lista)
                    Preencha(tabelas, tabela + "." + caminho + p.Name, lista, nivel + 1);
                else
                    Leia(tabelas, tabela, caminho + p.Name + ".", valor, nivel + 1, valores);
            }
        }

        private static bool Simples(Type tipo)
        {
            tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            return tipo.IsPrimitive || tipo.IsEnum || tipo == typeof(string) || tipo == typeof(decimal) || tipo == typeof(DateTime);
        }
    }
}
