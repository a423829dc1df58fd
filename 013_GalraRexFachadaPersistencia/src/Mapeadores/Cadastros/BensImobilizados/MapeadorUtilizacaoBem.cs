/*
 * Maps asset-utilization records in tb_utilizacao_bem to UtilizacaoBem objects, each holding a
 * description, a useful life and a cost center. Writes go through the MapeadorCRUD helpers with
 * hand-built SQL fragments, and reading a row loads its cost center through MapeadorCentroCusto.
 * ObterUtilizacaoBemProduto finds the utilization attached to the fixed asset that uses a given
 * product.
 */
using System;

using System.Text;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Mapeamento;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros.BensImobilizados
{
  public class MapeadorUtilizacaoBem : MapeadorCRUD<UtilizacaoBem> 
  {
    public MapeadorUtilizacaoBem()
    {
      Tabela = "tb_utilizacao_bem";
      CampoIdentificador = "pk_utilizacao_bem";      
    }

    /// <summary>
    /// Doubles single quotes for use inside a quoted SQL literal; null stays null.
    /// </summary>
    private static string EscaparTexto(string valor)
    {
      return valor?.Replace("'", "''");
    }

    public override Retorno Criar(UtilizacaoBem objeto)
    {
      StringBuilder campos = new StringBuilder();
      StringBuilder valores = new StringBuilder();

      campos.Append("descricao,vida_util,fk_centro_custo");
      valores.Append("'" + EscaparTexto(objeto.Descricao) + "',");
      valores.Append(objeto.VidaUtil.ToString() + ",");
      // CentroCusto must be set; its Codigo is written unquoted as the foreign key.
      valores.Append(objeto.CentroCusto.Codigo);

      return CriarRegistro(campos.ToString(), valores.ToString());
    }

    public override Retorno Editar(UtilizacaoBem objeto)
    {
      StringBuilder campos = new StringBuilder();

      campos.Append("descricao = '" + EscaparTexto(objeto.Descricao) + "',");
      campos.Append("vida_util = " + objeto.VidaUtil.ToString() + ",");
      campos.Append("fk_centro_custo = " + objeto.CentroCusto.Codigo.ToString());

      // All three columns are rewritten on the row identified by objeto.Codigo.
      return EditarRegistro(campos.ToString(), objeto.Codigo);
    }

    protected override UtilizacaoBem PreencherDominioProblema(ICursor cursor)
    {
      UtilizacaoBem utilizacaoBem = new UtilizacaoBem();
      MapeadorCentroCusto mapeadorCentroCusto = new MapeadorCentroCusto();

      utilizacaoBem.Codigo = cursor.ObtenhaLongo("pk_utilizacao_bem");
      // Each row triggers a separate lookup of its cost center by key.
      utilizacaoBem.CentroCusto = mapeadorCentroCusto.ObterRegistro(cursor.ObtenhaLongo("fk_centro_custo"));
      utilizacaoBem.Descricao = cursor.ObtenhaString("descricao");
      utilizacaoBem.VidaUtil = cursor.ObtenhaInteiro("vida_util");
      
      return utilizacaoBem;
    }

    public UtilizacaoBem ObterUtilizacaoBemProduto(string codigo)
    {
      StringBuilder sql = new StringBuilder();

      // The selected columns are exactly those PreencherDominioProblema reads, so the shared
      // filler can build the object.
      sql.Append("select pk_utilizacao_bem, fk_centro_custo, tub.descricao, vida_util from tb_utilizacao_bem tub ");
      sql.Append("left join tb_bem_imobilizado tbi on pk_utilizacao_bem = fk_utilizacao_bem ");
      // Filtering on fk_produto keeps only utilizations joined to an asset of that product.
      sql.Append("where fk_produto = '" + EscaparTexto(codigo) + "'");

      ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
      
      // Only the first matching row is used; any further matches are ignored.
      if (cursor.Proximo())
      {
        UtilizacaoBem utilizacao = PreencherDominioProblema(cursor);
        cursor.Dispose();
        return utilizacao;
      }
      else
      {
        // The cursor is disposed on both paths; with no match the method returns null, so callers
        // must check for it.
        cursor.Dispose();
        return null;
      }
    }
  }
}
