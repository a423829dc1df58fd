/*
 * Reads one setting for the logged-in company from a local .mdb configuration file through OLE DB.
 * The column to read comes from parametro and is written straight into the SELECT list, and the
 * row is chosen by the company code held in the session. A missing row gives an empty string, and
 * so does any exception, such as an absent session entry or file.
 */
using System.Data.OleDb;
using JalteTia.Seguranca.Contexto;
using JalteTia.DominioProblema.Constantes;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
    public class MapeadorConexaoMDB
    {
        public string ObterParametroMDB(string parametro)
        {            
            try
            {
                // The company code is read from the session under the key that ConstantesSessao
                // provides.
                long codigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;

                OleDbConnection conexao = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\Sabre\configuração.mdb");

                OleDbCommand comando = new OleDbCommand("SELECT " + parametro + " AS parametro FROM tab_config WHERE codigo = " + codigoEmpresa, conexao);
                conexao.Open();

                OleDbDataReader leitor = comando.ExecuteReader();

                if (leitor.Read())
                {
                    // Only the first matching row is read; a database null becomes "" because
                    // DBNull's ToString is empty.
                    string retorno = leitor.GetValue(0).ToString();
                    leitor.Close();
                    conexao.Close();
                    return retorno;
                }
                else
                {
                    leitor.Close();
                    conexao.Close();
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }     
    
    }
}
