/*
 * Stores a list of ECF records in an XML file at UtilitarioSistema.PathCatalogoECFAutorizado and
 * reads them back. Saving writes one ECF element per record, with one child element per property.
 * Each read reloads the whole file into the shared static document and maps every ECF element to a
 * new ECF object through the private node reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Xml;
using JalteTia.DominioProblema.Interfaces;
using JalteTia.Utilitarios;

namespace JalteTia.DominioProblema.Impressoras
{
    public class CatalogoECF
    {
        private static XmlDocument xml = new XmlDocument();

        public static void SalvarCatalogoECF(IList<IECF> listaECF)
        {
            // Starts a fresh document so repeated saves do not append to earlier content.
            xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", null));

            XmlElement main = xml.CreateElement("CatalogoECF");
            xml.AppendChild(main);

            foreach (IECF ecf in listaECF) {
                XmlNode erroNotaFiscal = xml.CreateElement("ECF");
                main.AppendChild(erroNotaFiscal);

                foreach (PropertyInfo pro in ecf.GetType().GetProperties()) {
                    // This tests the visibility of the property's type, not of the property
                    // itself. String properties pass, and a null value is written as an empty
                    // element.
                    if (pro.PropertyType.IsPublic) {
                        XmlElement xmlNameType = xml.CreateElement(pro.Name);
                        object obj = pro.GetValue(ecf, BindingFlags.Public, null, null, System.Globalization.CultureInfo.CurrentCulture);
                        xmlNameType.InnerText = obj != null ? obj.ToString() : "";
                        erroNotaFiscal.AppendChild(xmlNameType);
                    }
                }
            }
            xml.Save(UtilitarioSistema.PathCatalogoECFAutorizado);
        }

        public static IList<IECF> ObtenhaCatalogoECF()
        {
            IList<IECF> ObtenhaCatalogoECF = new List<IECF>();
            // Turns off the resolving of external resources such as DTDs while the file loads.
            xml.XmlResolver = null;
            xml.Load(UtilitarioSistema.PathCatalogoECFAutorizado);

            IEnumerable<XmlNode> nos = xml.SelectNodes("CatalogoECF/ECF").Cast<XmlNode>();
            IEnumerable<IECF> ecfs = nos.Select(ecf => ObtenhaECF(ecf));

            foreach (IECF ecf in ecfs)
                ObtenhaCatalogoECF.Add(ecf);

            return ObtenhaCatalogoECF;
        }

        public static IECF ObtenhaECF(string codigo)
        {
            xml.XmlResolver = null;
            xml.Load(UtilitarioSistema.PathCatalogoECFAutorizado);
            IEnumerable<XmlNode> nos = xml.SelectNodes("CatalogoECF/ECF").Cast<XmlNode>();
            IEnumerable<IECF> ecfs = nos.Select(no => ObtenhaECF(no));
            // Single throws when no record, or more than one record, has the given code.
            return ecfs.Single(ecf => ecf.Codigo.Equals(codigo));
        }

        /// <summary>
        /// Each of the twelve named child elements must exist, since a missing one makes
        /// SelectSingleNode return null and the InnerText read throw.
        /// </summary>
        private static IECF ObtenhaECF(XmlNode ecf)
        {
            return new ECF
            {
                Codigo = ecf.SelectSingleNode("Codigo").InnerText,
                Serie = ecf.SelectSingleNode("Serie").InnerText,
                MFAdicional = ecf.SelectSingleNode("MFAdicional").InnerText,
                Tipo = ecf.SelectSingleNode("Tipo").InnerText,
                Marca = ecf.SelectSingleNode("Marca").InnerText,
                Modelo = ecf.SelectSingleNode("Modelo").InnerText,
                VersaoSB = ecf.SelectSingleNode("VersaoSB").InnerText,
                DataSB = ecf.SelectSingleNode("DataSB").InnerText,
                HoraSB = ecf.SelectSingleNode("HoraSB").InnerText,
                MarcaCC = ecf.SelectSingleNode("MarcaCC").InnerText,
                ModeloCC = ecf.SelectSingleNode("ModeloCC").InnerText,
                VersaoCC = ecf.SelectSingleNode("VersaoCC").InnerText,
            };
        }
    }
}
