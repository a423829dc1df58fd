/*
 * Holds the report object shared by the report classes. Derived methods put a new report, with
 * registered data and a loaded layout, into Relatorio. The preview, print, design and PDF methods
 * then act on that instance, so each needs such a call first, since the field starts null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.DominioProblema.Relatorio;

namespace ZalroTro.Relatorios
{
    public class RelatorioBase
    {
        protected FastReport.Report Relatorio;

        public RelatorioPadrao ObtenhaDadosRelatorioPadrao()
        {
            // Reloads the session's EmpresaLogada company through the facade by its Codigo, so the
            // header fields come from the consulted record.
            long id = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;
            IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
            IEmpresa empresa = fachadaEmpresa.Consultar(id);

            RelatorioPadrao dados = new RelatorioPadrao();
            dados.Empresa = empresa.Nome;
            // Joins the city name and the state abbreviation with a hyphen; for example, city
            // Campinas in state SP gives Campinas-SP.
            dados.CidadeUF = empresa.Cidade.Nome + "-" + empresa.Cidade.Estado.Sigla;
            dados.DataEmissao = DateTime.Now;
            dados.Versao = empresa.Versao;
            dados.Rodape = "Fornecedor Exemplo - www.fornecedor.example";

            return dados;
        }

        /// <summary>
        /// Maps a namespace to a layout folder by dropping its first segment, e.g.
        /// "ZalroTro.Relatorios.Vendas" gives "Relatorios\Vendas\".
        /// </summary>
        public string ObtenhaDiretorio(string nameSpace)
        {
            string dir;
            string diretorio = @"D:\Desenvolvimento\PublicoPontoNet\Bibliotecas";
            string[] dados = nameSpace.Split(Convert.ToChar("."));

            dir = nameSpace.Replace(dados[0], "");
            // Drops the leading dot left by the replace. A namespace with no dot leaves an empty
            // string here, and Remove then throws ArgumentOutOfRangeException.
            dir = dir.Remove(0, 1);
            dir = dir.Replace(".", @"\");

            // Layouts are read from the fixed development folder when it exists on this machine,
            // otherwise from the fixed folder on drive C.
            if (Directory.Exists(diretorio))
                dir = diretorio + @"\" + dir;
            else
                dir = @"C:\FORNECEDOR\" + dir;

            return dir + @"\";
        }

        public void Visualizar(bool modal = true)
        {
            Relatorio.Show(modal);
        }

        public void Visualizar(bool exibirDialogo, string impressora, bool modal)
        {
            this.Relatorio.PrintSettings.ShowDialog = true;
            this.Relatorio.Show(modal);
        }

        public void ExibirDesign(bool modal = false)
        {
            Relatorio.Design(modal);
        }

        public void Imprimir(bool exibirDialogo = true, string impressora = "")
        {
            Relatorio.PrintSettings.ShowDialog = exibirDialogo;
            Relatorio.PrintSettings.Printer = impressora;
            Relatorio.Print();
        }


        public void ExportarPdf(string arquivo)
        {
            // Prepare builds the report pages before the export, because PDFExport writes prepared
            // pages to the given file path.
            this.Relatorio.Prepare();
            this.Relatorio.Export(new FastReport.Export.Pdf.PDFExport(), arquivo);
        }
    }
}
