/*
 * Writes the scale interaction text file. The constructor stores the file type and builds the
 * matching layout through CriadorLayoutInteracaoBalanca. GerarArquivoInteracaoBalanca turns each
 * product into a dictionary keyed by field index. Each dictionary is formatted into one line by
 * FormatadorDadosInteracaobalanca, and all lines are written to a single file.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using BRIREVAN.CIH_WinForms.FormataDados;
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using JalteTia.Utilitarios;
using BRIREVAN.FachadaPersistencia.Utilitarios;

namespace BRIREVAN.CIH_WinForms.Ferramentas
{
    public class MotoGeradorArquivoInteracaoBalanca
    {
        private BRIREVAN.FachadaPersistencia.DominioDoProblema.LayoutArquivoInteracaoBalanca _layout;
        private BRIREVAN.FachadaPersistencia.Utilitarios.ETipoArquivoInteracaoBalanca _tipoArquivo;

        public MotoGeradorArquivoInteracaoBalanca(BRIREVAN.FachadaPersistencia.Utilitarios.ETipoArquivoInteracaoBalanca tipoArquivo)
        {

            this._tipoArquivo = tipoArquivo;
            this._layout = BRIREVAN.FachadaPersistencia.Criadores.CriadorLayoutInteracaoBalanca.Crie(tipoArquivo);
        }


        public void GerarArquivoInteracaoBalanca(IList<IProduto> produtosSelecionados)
        {
            // The file is the type's Descricao plus ".txt" in the configuration folder. Append is
            // false, so an earlier file is overwritten. ASCII encoding turns characters outside
            // ASCII, such as accented letters, into '?'.
            System.IO.StreamWriter escritor = new StreamWriter( Path.Combine(UtilitarioSistema.PastaConfiguracao,this._tipoArquivo.Descricao+".txt"), false, Encoding.ASCII);


            BRIREVAN.CIH_WinForms.FormataDados.FormatadorDadosInteracaobalanca formatador = new CIH_WinForms.FormataDados.FormatadorDadosInteracaobalanca(this._layout);


            IList<IDictionary<int, object>> Registros = this.MonteDicionarioProdutos(produtosSelecionados);

            // All lines are built in memory and written in one call; each line ends with CRLF, the
            // last one included.
            StringBuilder conteudo = new StringBuilder();

            foreach (IDictionary<int, object> registro in Registros)
            {
                conteudo.Append(formatador.MonteLinha(registro)).Append("\r\n");

            }


            escritor.Write(conteudo.ToString());


            escritor.Close();

            escritor.Dispose();




        }

        private IList<IDictionary<int, object>> MonteDicionarioProdutos(IList<IProduto> produtos)
        {


            IList<IDictionary<int, object>> lDados = new List<IDictionary<int, object>>();

            


                // An empty product list still creates or overwrites the file, leaving it empty.
                foreach (IProduto produto in produtos)
                {

                    // Keys 0 to 3 must match indexes in the layout's Registros, because the
                    // formatter looks each key up there; for example, key 3 formats preco with
                    // register 3.
                    IDictionary<int, object> dic = new Dictionary<int,object>();
                    dic.Add(0,produto.Codigo);
                    dic.Add(1,produto.Definicao);
                    dic.Add(2,produto.Descricao);
                    dic.Add(3,produto.preco);                   
                    lDados.Add(dic);
                    }


            return lDados;

        }

        public IFachadaProduto ObtenhaFachadaProduto()
        {
            return BRIREVAN.FachadaPersistencia.Criadores.CriadorDeFachadas.CrieFachadaProduto();
        }
	}
}
