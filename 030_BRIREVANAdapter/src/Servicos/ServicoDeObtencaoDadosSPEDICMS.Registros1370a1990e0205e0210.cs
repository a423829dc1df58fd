/*
 * Builds the field rows for the SPED ICMS records 1370 to 1990, and replaces the base class's
 * handling of records 0205 and 0210. Each record method returns ArrayList rows. Position 0 of a
 * row holds the record code, and each later position matches the field number in its trailing
 * comment. Most block 1 methods ignore their arguments and return one row of empty fields. Record
 * 1990 counts the lines of block "1". Record 0205 sets the shared _strSql0200 query text before
 * calling the base method. Record 0210 reads its rows from a database cursor, using the
 * _dataInicial, _dataFinal and _empresa fields of the service.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using JalteTia.Persistencia.Interfaces;
using JalteTia.Distribuicao.Interfaces;
using JalteTia.Anotadores.Criacao;

using BRIREVAN.InterfacesNegocio;

using SPED.PrototipoCriador.Interfaces.Fachada;

namespace BRIREVAN.Adapter.Servicos {
  public partial class ServicoDeObtencaoDadosSPEDICMS : ServicoDeObtencaoDadosSPED, IServicoDeObtencaoDadosSPEDICMS, IObjetoRemoto {
    #region Registro 1370
    /// <summary>
    /// The method reads none of its parameters and returns a list holding exactly one row: "1370"
    /// followed by three empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1370(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();


      // ArrayList index 0 is field 01, so the index of each value is its field number minus one.
      listaRegistros.Add(new ArrayList() {
                "1370",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1400
    public IList<ArrayList> ObtenhaRegistro1400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1400",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1500
    /// <summary>
    /// The 1500 row has 27 positions: the code plus 26 empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1500",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                "",  // 05 
                "",  // 06 
                "",  // 07 
                "",  // 08 
                "",  // 09 
                "",  // 10 
                "",  // 11 
                "",  // 12 
                "",  // 13 
                "",  // 14 
                "",  // 15 
                "",  // 16 
                "",  // 17 
                "",  // 18 
                "",  // 19 
                "",  // 20 
                "",  // 21 
                "",  // 22 
                "",  // 23 
                "",  // 24 
                "",  // 25 
                "",  // 26 
                "",  // 27 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1510
    /// <summary>
    /// The 1510 row has 21 positions: the code plus 20 empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1510",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                "",  // 05 
                "",  // 06 
                "",  // 07 
                "",  // 08 
                "",  // 09 
                "",  // 10 
                "",  // 11 
                "",  // 12 
                "",  // 13 
                "",  // 14 
                "",  // 15 
                "",  // 16 
                "",  // 17 
                "",  // 18 
                "",  // 19 
                "",  // 20 
                "",  // 21 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1600
    /// <summary>
    /// Unlike its siblings, this method returns the row itself rather than a list of rows, so
    /// callers get a bare ArrayList of four positions.
    /// </summary>
    public ArrayList ObtenhaRegistro1600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      return new ArrayList() {
                "1600",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                };
    }
    #endregion

    #region Registro 1700
    /// <summary>
    /// The 1700 row has eight positions, all empty after the code.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();


      listaRegistros.Add(new ArrayList() {
                "1700",  //01 - REG 
                "",  //02 
                "",  //03 
                "",  //04 
                "",  //05 
                "",  //06 
                "",  //07 
                "",  //08 
              });

      return listaRegistros;
    }
    #endregion 

    #region Registro 1710
    /// <summary>
    /// The 1710 row has only three positions: the code and two empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1710(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1710",  // 01 - REG 
                "",      // 02 
                "",      // 03 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1800
    /// <summary>
    /// The 1800 row has ten positions, all empty after the code.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1800",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                "",  // 05 
                "",  // 06 
                "",  // 07 
                "",  // 08 
                "",  // 09 
                "",  // 10 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1900
    /// <summary>
    /// One 1900 row: the code and two empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1900",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1910
    /// <summary>
    /// One 1910 row: the code and two empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1910(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1910",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1920
    /// <summary>
    /// The 1920 row has 13 positions: the code plus 12 empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1920(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1920",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                "",  // 05 
                "",  // 06 
                "",  // 07 
                "",  // 08 
                "",  // 09 
                "",  // 10 
                "",  // 11 
                "",  // 12 
                "",  // 13 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1921
    /// <summary>
    /// One 1921 row: the code and two empty fields.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1921(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1921",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1922
    /// <summary>
    /// The 1922 row has six positions, all empty after the code.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1922(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1922",  // 01 - REG 
                "",  // 02 
                "",  // 03 
                "",  // 04 
                "",  // 05 
                "",  // 06 
            });

      return listaRegistros;
    }
    #endregion  

    #region Registro 1923
    /// <summary>
    /// The 1923 row has ten positions, all empty after the code.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1923(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1923",  //01 - REG 
                "",      //02 
                "",      //03 
                "",      //04 
                "",      //05 
                "",      //06 
                "",      //07 
                "",      //08 
                "",      //09 
                "",      //10 
              });


      return listaRegistros;
    }
    #endregion

    #region Registro 1925
    /// <summary>
    /// The 1925 row has four positions, all empty after the code.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1925(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1925",  //01-REG
                "",      //02
                "",      //03
                "",      //04
                });

      return listaRegistros;
    }
    #endregion

    #region Registro 1926
    /// <summary>
    /// The 1926 row has ten positions, all empty after the code.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1926(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1926",  //01-REG
                "",      //02
                "",      //03
                "",      //04
                "",      //05
                "",      //06
                "",      //07
                "",      //08
                "",      //09
                "",      //10
              });

      return listaRegistros;
    }
    #endregion

    #region Registro 1990
    /// <summary>
    /// The second field is the NumeroLinhas value of block "1" plus one, stored as a number rather
    /// than a string; for example, 41 becomes 42.
    /// </summary>
    public IList<ArrayList> ObtenhaRegistro1990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      IList<ArrayList> listaRegistros = new List<ArrayList>();

      listaRegistros.Add(new ArrayList() {
                "1990",
                1 + documento.ObtenhaBloco("1").NumeroLinhas
                });

      return listaRegistros;
    }
    #endregion
    #region Registro 0205
    /// <summary>
    /// Because this method is declared with new rather than override, it only runs when the call is
    /// made through this type; a call through a base-class reference reaches the base method.
    /// </summary>
    public new IList<ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) {
      // The query text is built only while _lng0205 is 0; otherwise _strSql0200 keeps its current
      // value when the base method is called.
      if (_lng0205 == 0)
      {
        // The "alteracaoprodutotodos" template is filled in this order: start date, end date, the
        // parent record's value at position 2, and the company.
        _strSql0200 = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["alteracaoprodutotodos"], _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2), _empresa);
      } 
      return base.ObtenhaRegistro0205(documento, bloco, registro, dadoPai);
    }
    #endregion

    #region Registro 0210
    /// <summary>
    /// This also hides the base method with new, and it returns a concrete List instead of IList.
    /// </summary>
    public new List<ArrayList> ObtenhaRegistro0210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
    {
      List<ArrayList> listaRegistros = new List<ArrayList>();

      // For any period starting after 2016 the method returns an empty list without querying; for
      // example, a start date in 2017 gives no 0210 rows. DateTime.Parse uses the current culture
      // and throws FormatException if _dataInicial cannot be parsed.
      if (DateTime.Parse(_dataInicial).Year > 2016)
      {
        return listaRegistros;
      }

      string strSql = QueriesObtencaoDadosSPEDFiscal.Queries["industriaConsumoEPerdaMateriaPrima"];

      // The product code comes from position 2 of the parent record and filters the query to that
      // product.
      string pCodigo_prod = dadoPai.Valor.ObtenhaValor(2);

      // When the parent's value at position 7 is "99", the query is skipped and the result stays
      // empty.
      if (dadoPai.Valor.ObtenhaValor(7) != "99")
      {
        // The template's placeholders receive start date, end date, company and product code in
        // that order. The using block disposes the cursor even if reading a row throws.
        using (ICursor cursorAlteracoes = base.ObtenhaComando(string.Format(strSql, _dataInicial, _dataFinal, _empresa, pCodigo_prod))
                                        .ObtenhaCursor(500))
        {
          // Each cursor row becomes one 0210 row, so the result can have any number of rows,
          // including none.
          while (cursorAlteracoes.Proximo())
          {
            // The consumed quantity is passed to MonteCasasDecimais with 6 decimal places and the
            // loss with 2; the input code is copied as a string.
            listaRegistros.Add(new ArrayList() {
                                            "0210",          //01  - REG
                                            cursorAlteracoes.ObtenhaString("codigo_mp"), //02 - COD_INSUMO
                                            CasasDecimais.MonteCasasDecimais(cursorAlteracoes.ObtenhaValor("qtde_gasta"),6), //03 - QTD_CONS
                                            CasasDecimais.MonteCasasDecimais(cursorAlteracoes.ObtenhaValor("perda"),2) //04 - QTD_PERDAS
                                          }
                               );
          }
        }
      }
      // The list is empty for periods after 2016, for parents whose position 7 is "99", and when
      // the query returns no rows.
      return listaRegistros;
    }
    #endregion

    #region ObterIndiceC190
    /// <summary>
    /// Returns the zero-based index of the first row whose positions 1, 2 and 3, converted to
    /// strings, exactly equal cst, cfop and aliq; returns -1 if no row matches or the list is
    /// empty. For example, if rows [.., "000", "5102", "12"] and [.., "000", "5102", "18"] are
    /// searched with "000", "5102", "18", the result is 1. The comparison is exact text, so "18"
    /// does not match "18.00". A row with fewer than four positions throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private int ObterIndiceC190(string cst, string cfop, string aliq, IList<ArrayList> lista) {
      int indice = 0;
      foreach (ArrayList registro in lista) {
        if (System.Convert.ToString(registro[1]) == cst && System.Convert.ToString(registro[2]) == cfop && System.Convert.ToString(registro[3]) == aliq)
          return indice;
        // The counter is incremented only after a row fails to match, so it always equals the
        // position of the row being tested.
        indice++;
      }
      return -1;
    }
    #endregion    
  }
}
