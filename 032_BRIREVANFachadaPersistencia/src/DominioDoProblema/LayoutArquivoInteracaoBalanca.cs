/*
 * Loads an XML file from the folder given by UtilitarioSistema.PastaConfiguracao and turns each
 * Registro element under LayoutArquivo into a ReistroLayoutInteracaoBalanca in Registros. The
 * constructor loads the document and then calls CarregarLayout, so a new instance already holds
 * every entry. MonteRegistro maps the attributes of one node to one entry.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Utilitarios;
using System.IO;
using JalteTia.Utilitarios;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema
{
	public class LayoutArquivoInteracaoBalanca
	{

		#region Membros

		private XmlDocument _xml;
		private IList<ReistroLayoutInteracaoBalanca> _registros = new List<ReistroLayoutInteracaoBalanca>();

		#endregion

		#region Construtor

		public LayoutArquivoInteracaoBalanca(string arquivo)
		{
			this._xml = new XmlDocument();
			this._xml.Load(Path.Combine(UtilitarioSistema.PastaConfiguracao, arquivo));

			CarregarLayout();
		}

		#endregion

		#region Propriedade

		public IList<ReistroLayoutInteracaoBalanca> Registros
		{
			get { return this._registros; }
		}

		#endregion

		#region Metodos

		/// <summary>
		/// Appends to Registros without clearing it, so each further call adds every entry again.
		/// </summary>
		public void CarregarLayout()
		{
			string xPath = @"//LayoutArquivo/Registro";
			XmlNodeList nodes = this._xml.SelectNodes(xPath);
			foreach (XmlNode node in nodes)
			{
				this.Registros.Add(MonteRegistro(node));
			}
		}

		public ReistroLayoutInteracaoBalanca MonteRegistro(XmlNode node)
		{
			ReistroLayoutInteracaoBalanca registro = new ReistroLayoutInteracaoBalanca();
			// Every attribute read here must exist: a missing one makes the indexer return null,
			// so .Value throws, and int.Parse throws on non-numeric text.
			registro.Coluna = int.Parse(node.Attributes["col"].Value);
			registro.Colname = node.Attributes["colname"].Value;
			registro.Tipo = node.Attributes["type"].Value;
			registro.Formato = node.Attributes["format"].Value;
			registro.Tamanho = int.Parse(node.Attributes["size"].Value);
			// A blank decimal attribute becomes 0; for example " " gives 0, while "2" gives 2.
			registro.Decimal = int.Parse(String.IsNullOrEmpty(node.Attributes["decimal"].Value.Trim()) ? "0" : node.Attributes["decimal"].Value);
			registro.Inicio = int.Parse(node.Attributes["init"].Value);
			registro.Final = int.Parse(node.Attributes["final"].Value);
			registro.Descricao = node.Attributes["description"].Value;
			registro.Default = node.Attributes["default"].Value;

			return registro;
		}
		#endregion
	}
}
