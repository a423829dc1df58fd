/*
 * Loads an XML layout from the configuration folder and turns each LayoutArquivo/Registro element
 * into a RegistroLayout, keeping file order. The constructor loads the file and fills the list, so
 * lookups by col value work right after construction.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using JalteTia.Utilitarios;
using System.IO;
using System.Linq;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema
{
    public class LayoutArquivo
    {
        private XmlDocument _xml;
        private IList<RegistroLayout> _registros = new List<RegistroLayout>();

        public LayoutArquivo(string arquivo)
        {
            _xml = new XmlDocument();
            _xml.Load(Path.Combine(UtilitarioSistema.PastaConfiguracao, arquivo));
            CarregarLayout();
        }

        public IList<RegistroLayout> Registros
        {
            get { return _registros; }
        }

        /// <summary>
        /// Appends without clearing the list, so a second call adds every record again.
        /// </summary>
        public void CarregarLayout()
        {
            string xPath = "//LayoutArquivo/Registro";
            XmlNodeList nodes = _xml.SelectNodes(xPath);

            foreach (XmlNode node in nodes)
            {
                Registros.Add( MonteRegistro(node) );
            }
        }

        public RegistroLayout MonteRegistro(XmlNode node)
        {
            RegistroLayout _novo = new RegistroLayout();
 
            // Every attribute read with .Value except list must exist, since a missing one yields
            // null and throws. col, size, init and final must also be integers for int.Parse.
            _novo.Coluna = int.Parse(node.Attributes["col"].Value);
            _novo.Colname = node.Attributes["colname"].Value;
            _novo.Tipo = node.Attributes["type"].Value;
            _novo.Formato = node.Attributes["format"].Value;
            _novo.Tamanho = int.Parse(node.Attributes["size"].Value);
            // A blank or whitespace-only decimal counts as 0, and "2" gives 2.
            _novo.Decimal = int.Parse( string.IsNullOrEmpty(node.Attributes["decimal"].Value.Trim()) ? "0" : node.Attributes["decimal"].Value );
            _novo.Inicio = int.Parse(node.Attributes["init"].Value);
            _novo.Final = int.Parse(node.Attributes["final"].Value);
            _novo.Descricao = node.Attributes["description"].Value;
            _novo.Default = node.Attributes["default"].Value;
            // An absent list gives a one-element array holding an empty string, and "A|B" gives
            // two entries.
            _novo.Lista = ( node.Attributes["list"] != null ? node.Attributes["list"].Value : "" ).Split('|');
            return _novo;
        }

        /// <summary>
        /// Returns the first record whose Coluna equals codigo, in file order, or null when none
        /// matches.
        /// </summary>
        public RegistroLayout ObtenhaRegsitroPorCodigo(int codigo)
        {
            return _registros.FirstOrDefault(r => r.Coluna.Equals(codigo));
        }
    }
}
