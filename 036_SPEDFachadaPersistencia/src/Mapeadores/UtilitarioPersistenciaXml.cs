/*
 * Keeps standalone SPED records in one XML file loaded into memory once, when the class is first
 * used. Each record is a Registro element with an id attribute holding Campo children with nro and
 * valor attributes; saving, updating and deleting change the in-memory document and then rewrite
 * the whole file, while lookup only reads. Records are matched by id and fields by order number.
 */
using System;
using System.Linq;
using System.Xml;
using JalteTia.Utilitarios;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using JalteTia.Apresentacao.Dinamica;

namespace SPED.FachadaPersistencia.Mapeadores
{
    public class UtilitarioPersistenciaXml
    {
        /// <summary>
        /// Created by the static initializer, so a file that cannot be loaded makes first use of
        /// the class fail with a TypeInitializationException.
        /// </summary>
        private static UtilitarioPersistenciaXml _instancia = new UtilitarioPersistenciaXml();
        private XmlDocument _xml;
        private string bdName;

        protected UtilitarioPersistenciaXml()
        {
            bdName = UtilitarioSistema.PastaConfiguracao + "\\BDRegistrosAvulsosSPED.xml";
            this._xml = new XmlDocument();
            this._xml.Load(bdName);
        }

        public static UtilitarioPersistenciaXml Instancia
        {
            get { return UtilitarioPersistenciaXml._instancia; }
            // Replacing the instance changes the store every mapper uses from then on.
            set { UtilitarioPersistenciaXml._instancia = value; }
        }
        /// <summary>
        /// There is no duplicate check: saving an id twice adds a second Registro, after which
        /// lookup and update use the first match and delete removes both.
        /// </summary>
        public Boolean SalvarRegistro(IDadosInformacao registro)
        {
            XmlNode node = this._xml.CreateElement("Registro");
            XmlAttribute att = this._xml.CreateAttribute("id");
            att.Value = registro.Identificador;
            node.Attributes.Append(att);

            foreach (CampoInformacao campo in registro.Campos)
            {
                XmlNode nodeCampo = this._xml.CreateElement("Campo");

                att = this._xml.CreateAttribute("nro");
                att.Value = campo.Ordem.ToString();
                nodeCampo.Attributes.Append(att);

                att = this._xml.CreateAttribute("valor");
                att.Value = campo.Valor;
                nodeCampo.Attributes.Append(att);

                node.AppendChild(nodeCampo);
            }
            // SelectSingleNode returns null when the file has no RegistrosSPED element, so the
            // append would throw.
            this._xml.SelectSingleNode("//RegistrosSPED").AppendChild(node);
            this._xml.Save(bdName);
            return true;
        }

        public Boolean AtualizarRegistro(IDadosInformacao registro)
        {
            // Only fields that already have a Campo node change; e.g. a field with Ordem 3 updates
            // Campo[@nro=3] and is skipped if that node is absent. An unknown id changes nothing,
            // yet the file is still saved and true returned.
            XmlNode node = this._xml.SelectSingleNode(String.Format("//Registro[@id='{0}']", registro.Identificador));

            if (node != null)
            {
                foreach (CampoInformacao campo in registro.Campos)
                {
                    XmlNode nodeCampo = node.SelectSingleNode(String.Format(".//Campo[@nro={0}]", campo.Ordem));

                    if (nodeCampo != null)
                        nodeCampo.Attributes["valor"].Value = campo.Valor;
                }
            }
            this._xml.Save(bdName);
            return true;
        }

        public Boolean ExcluirRegistro(IDadosInformacao registro)
        {
            // Every Registro with the id is removed, so duplicates left by repeated saves go
            // together.
            XmlNodeList nodeLista = this._xml.SelectNodes(String.Format("//Registro[@id='{0}']", registro.Identificador));
            if (nodeLista != null)
            {
                foreach (XmlNode node in nodeLista)
                {
                    node.ParentNode.RemoveChild(node);
                }
            }
            this._xml.Save(bdName);
            return true;
        }

        public IDadosInformacao PesquisarRegistro(IDadosInformacao registro)
        {
            // Fills values into the passed record in place and returns it; fields without a
            // matching node, or all fields when the id is unknown, keep their previous values.
            XmlNode node = this._xml.SelectSingleNode(String.Format("//Registro[@id='{0}']", registro.Identificador));

            if (node != null)
            {
                foreach (CampoInformacao campo in registro.Campos)
                {
                    XmlNode nodeCampo = node.SelectSingleNode(String.Format(".//Campo[@nro={0}]", campo.Ordem));

                    if (nodeCampo != null)
                        campo.Valor = nodeCampo.Attributes["valor"].Value;
                }
            }
            return registro;
        }

    }
}
