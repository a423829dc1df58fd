/*
 * Deletes one entry from the XML database catalog file and saves the file in place.
 */
using GalraRex.Controle.Interfaces.dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace GalraRex.Controle.Uteis
{
    public class UtilitarioCatalogoBancoDados : IUtilitarioCatalogoBancoDados
    {
        private string arquivoCatalogo = @"C:\SISTEMA\Configuracoes\CatalogoBancoDados.xml";

        /// <summary>
        /// Método que exclui o caminho do banco de dados em especifico.
        /// </summary>
        /// <param name="identificador"></param>
        public void ExcluirBancoDados(string identificador)
        {
            XElement xmlDoc = XElement.Load(arquivoCatalogo);
            // First throws when no child matches, and a child without an idx attribute throws on
            // .Value. In either case the file is not saved and the exception reaches the caller.
            XElement caminhoBancoDados = xmlDoc.Elements().Where(e => e.Attribute("idx").Value.Equals(identificador)).First();
            caminhoBancoDados.Remove();
            xmlDoc.Save(arquivoCatalogo);
        }
    }
}
