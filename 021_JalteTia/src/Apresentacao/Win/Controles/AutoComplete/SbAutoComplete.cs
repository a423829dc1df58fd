/*
 * User control that pairs a text box with a hidden grid of suggestions. Once the typed text
 * reaches MinimoCaracteresAutoComplete, a search runs: the property list of
 * AcaoPesquisa.TipoObjetoFonte is built once by reflection, a single filter with the trimmed text
 * goes through the search facade, and one property of each returned object, read through
 * InterfaceDominio, becomes a grid row. Clicking a row copies it into the text box and closes the
 * grid. Any failure during a search is shown as a localized failure message instead of
 * propagating.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Fachadas;
using JalteTia.Fachadas.Criadores;
using JalteTia.Fachadas.Interfaces;
using JalteTia.Globalizacao;

namespace JalteTia.Apresentacao.Win.Controles.AutoComplete
{
  public partial class SbAutoComplete : UserControl
  {
    public int NumeroColunasAutoComplete { get; set; }

    public AcaoPesquisaAbstrata AcaoPesquisa { get; set; }

    public int IndicePropriedadeAutoCompleteMetadado { get; set; }

    public int NumeroRegistrosListadosAutoComplete { get; set; }

    public Type InterfaceDominio { get; set; }

    public int MinimoCaracteresAutoComplete { get; set; }

    public string Texto
    {
      get { return txtAutoComplete.Text; }
      set
      {
        txtAutoComplete.Text = value;
      }
    }

    public object Codigo
    {
      get { return txtAutoComplete.Tag; }
      set
      {
        txtAutoComplete.Tag = value;
      }
    }

    IList<ObjetoPesquisa> _listaObjetosPesquisa;
    IList<ObjetoPesquisaFiltro> _listaObjetosPesquisaFiltro;
    /// <summary>
    /// Set after the first load, so the property list reflects AcaoPesquisa as it was at the first
    /// search; later changes to it are not seen.
    /// </summary>
    bool _objetosCarregados = false;
    FormPesquisa.EstrategiaParaObtencaoDeDados _estrategiaParaobtencaoDeDados;
    int _indicePropriedadeIdentificadora;

    public SbAutoComplete()
    {
      InitializeComponent();
    }

    private void SbAutoComplete_Resize(object sender, EventArgs e)
    {
      gridAutoComplete.Width = this.Width;
    }

    private void CarregueObjetos()
    {
      if (!_objetosCarregados)
      {
        _listaObjetosPesquisaFiltro = new List<ObjetoPesquisaFiltro>();
        _listaObjetosPesquisa = new List<ObjetoPesquisa>();
        ObtenhaListaDeObjetosPorAcaoPesquisa();
        MonteFiltros();
        _objetosCarregados = true;
      }
    }

    private void MonteFiltros()
    {
      foreach (var objetoPesquisa in _listaObjetosPesquisa)
      {
        if (objetoPesquisa is ObjetoPesquisaFiltro)
          _listaObjetosPesquisaFiltro.Add((ObjetoPesquisaFiltro)objetoPesquisa);
      }
    }

    private void ObtenhaListaDeObjetosPorAcaoPesquisa()
    {
      IList<PropertyInfo> listaPropriedades = AcaoPesquisa.TipoObjetoFonte.GetProperties().ToList();
      Type[] interfaces = AcaoPesquisa.TipoObjetoFonte.GetInterfaces();

      if (interfaces.Any())
      {
        foreach (Type actualInterface in interfaces)
        {
          // Interface properties are appended after the type's own, so a name declared on both
          // appears twice. IndicePropriedadeAutoCompleteMetadado and the grid columns refer to
          // positions in this combined list.
          listaPropriedades = listaPropriedades.Concat(actualInterface.GetProperties().ToList()).ToList();
        }
      }

      foreach (PropertyInfo propriedade in listaPropriedades)
      {
        _listaObjetosPesquisa.Add(new ObjetoPesquisa("0", propriedade.Name, true));
      }
    }

    private void MonteGridAutoComplete(List<string> items)
    {
      if (items.Count == 0)
      {
        gridAutoComplete.Visible = false;
      }
      else
      {
        gridAutoComplete.Rows.Clear();
        gridAutoComplete.Columns.Clear();
        gridAutoComplete.RowHeadersVisible = false;
        gridAutoComplete.Visible = true;

        // Columns are named after the first NumeroColunasAutoComplete entries, but each row fills
        // only the first column. At least one column is needed for Rows.Add and for the cell size
        // read below.
        for (int i = 0; i < NumeroColunasAutoComplete; i++)
        {
          gridAutoComplete.Columns.Add(this._listaObjetosPesquisa[i].NomePropriedade, this._listaObjetosPesquisa[i].NomePropriedade);
        }

        foreach (string linhaGrid in items)
        {
          gridAutoComplete.Rows.Add(linhaGrid);
        }

        Size size = gridAutoComplete.Rows[0].Cells[0].Size;
        // Sizes the grid to its rows: with 22-pixel rows and a Rows.Count of 5, the height becomes
        // 22 * 5 + 10 = 120.
        gridAutoComplete.Height = size.Height * gridAutoComplete.Rows.Count + 10;
      }
    }

    private void txtAutoComplete_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Down)
      {
        // Moves focus to the grid so the suggestions can be walked with the arrow keys.
        gridAutoComplete.Focus();
      }
    }

    private string obtenhaFiltroAutoComplete()
    {
      return (_listaObjetosPesquisa[IndicePropriedadeAutoCompleteMetadado] as ObjetoPesquisaFiltro).ObtenhaExpressaoFiltro();
    }

    private List<string> ObtenhaPropriedades()
    {
      List<string> propriedades = new List<string>();
      foreach (ObjetoPesquisa objetoPesquisa in _listaObjetosPesquisa)
      {
        propriedades.Add(objetoPesquisa.NomePropriedade);
      }
      return propriedades;
    }

    private bool ValidarPesquisa()
    {
      // Length counts the untrimmed text. With a minimum of 3, "ab" does not search while "  a"
      // does, though only "a" is sent as the value.
      if (this.txtAutoComplete.Text.Length < MinimoCaracteresAutoComplete) return false;
      return true;
    }

    private void GerarAutoComplete()
    {
      CarregueObjetos();

      IList valores = new ArrayList();
      IList<string> filtros = new List<string>();
      List<ObjetoRetorno> listaObjetoRetorno = new List<ObjetoRetorno>();

      try
      {
        // One filter and one value, paired by position. The filter comes from the entry at
        // IndicePropriedadeAutoCompleteMetadado, cast to ObjetoPesquisaFiltro.
        filtros.Add(obtenhaFiltroAutoComplete());
        valores.Add(txtAutoComplete.Text.Trim());

        IFachadaPesquisa _fachadaPesquisa = CriadorServicoPesquisa.ObtenhaInstancia().ObtenhaServicoPesquisa(AcaoPesquisa.FachadaPesquisa);
        var listaDominios = (_fachadaPesquisa as FachadaAbstrataPesquisa).ObtenhaObjetos(AcaoPesquisa.ObtenhaMetadado(), AcaoPesquisa.ObtenhaOrdenador(), AcaoPesquisa.ObtenhaFiltrosBase()
                                     , filtros, valores, ObtenhaPropriedades(), NumeroRegistrosListadosAutoComplete, listaObjetoRetorno);
        MonteGridAutoComplete(MonteItensAutoComplete(listaDominios));
      }
      catch (Exception)
      {
        // Any exception from loading, the facade, reflection or grid building ends here as message
        // 3173 and does not reach the caller.
        Mostreinconsistencia("3173");
      }
    }

    private List<string> MonteItensAutoComplete(List<object> resultado)
    {
      List<string> val = new List<string>();
      foreach (object obj in resultado)
      {
        val.Add(ObtenhaValorPropriedade(obj, IndicePropriedadeAutoCompleteMetadado));
      }
      return val;
    }

    private string ObtenhaValorPropriedade(object objeto, int indiceListaObjetos)
    {
      // The name comes from the reflected list, but the lookup runs on InterfaceDominio, so that
      // type must declare a property with the same name.
      PropertyInfo infoObjeto = InterfaceDominio.GetProperty(_listaObjetosPesquisa[indiceListaObjetos].NomePropriedade);
      return infoObjeto.GetValue(objeto, null).ToString();
    }

    private void Mostreinconsistencia(string indice)
    {
      GerenciadorMensagem.Instancia.PubliqueMensagem("Erro ao executar pesquisa", Cultura.ObtenhaMensagem(indice), EnumeradorTipoMensagem.FALHA);
    }

    private void gridAutoComplete_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Each row holds its item in the first column only.
      txtAutoComplete.Text = this.gridAutoComplete[0, e.RowIndex].Value.ToString();
      // The color change and hiding come after the text assignment because setting Text raises
      // TextChanged, which turns the text black and may run a new search that shows the grid
      // again.
      txtAutoComplete.ForeColor = Color.Blue;

      gridAutoComplete.Visible = false;
    }

    private void txtAutoComplete_TextChanged(object sender, EventArgs e)
    {
      txtAutoComplete.ForeColor = Color.Black;

      if (ValidarPesquisa()) GerarAutoComplete();
    }

    private void gridAutoComplete_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }
  }
}
