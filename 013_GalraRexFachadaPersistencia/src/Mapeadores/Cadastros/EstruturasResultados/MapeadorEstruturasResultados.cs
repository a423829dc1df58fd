/*
 * Saves and loads results structures: a description row in tb_estrutura_resultados, a tree of
 * groups in tb_grupo_resultados, and each group's account links in
 * tb_grupo_resultado_conta_contabil, all through SQL text run by the inherited command and
 * transaction helpers. Once the structure row is written, Criar and Editar rewrite the whole group
 * tree. InserirGrupos deletes the structure's links and groups, inserts the root, then walks the
 * TreeNode hierarchy depth-first with PercorrerNivel, so a parent's new key exists before its
 * children are written. Loading runs the other way: ObterGruposNivel rebuilds the tree level by
 * level and fills the Grupos dictionary. Each node's Name, "parent.code.level", is also its
 * group's dictionary key, which is how saving finds a node's group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using JalteTia.DominioProblema;

using System.Windows.Forms;
using GalraRex.DominioProblema;
using GalraRex.DominioProblema.Cadastros;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros.EstruturasResultados
{
  public class MapeadorEstruturasResultados : MapeadorCRUD<EstruturaResultados>
  {
    /// <summary>
    /// Gives the base mapper the structure table and its key column.
    /// </summary>
    public MapeadorEstruturasResultados()
    {
      Tabela = "tb_estrutura_resultados";
      CampoIdentificador = "pk_estrutura_resultados";
    }

    /// <summary>
    /// Doubles single quotes so the value can sit inside a quoted SQL literal; null stays null, and
    /// concatenating null yields an empty quoted literal.
    /// </summary>
    private static string EscaparTexto(string valor)
    {
      return valor?.Replace("'", "''");
    }

    /// <summary>
    /// Runs one INSERT per account, linking it to the given group key. An empty list inserts
    /// nothing and succeeds. An exception stops the loop, leaves earlier rows in place and returns
    /// failure with the message.
    /// </summary>
    private Retorno InserirRelacaoContaContabil(List<ContaContabil> contas, long codigoGrupo)
    {
      try
      {
        StringBuilder campos = new StringBuilder();
        StringBuilder valores = new StringBuilder();

        foreach (ContaContabil contaContabil in contas)
        {
          // The builders are reused, so they are cleared before each account's statement.
          campos.Clear();
          valores.Clear();

          campos.Append("fk_grupo_resultados,conta_contabil,digito_conta,padrao_grupo");
          valores.Append(codigoGrupo.ToString() + ",");
          valores.Append("'" + EscaparTexto(contaContabil.Conta) + "',");
          valores.Append("'" + EscaparTexto(contaContabil.Digito) + "',");
          // The flag is appended without quotes, unlike the account and digit text.
          valores.Append(contaContabil.Padrao);

          ObtenhaComando("INSERT INTO " + "tb_grupo_resultado_conta_contabil(" + campos + ")" + " VALUES(" + valores + ")").Execute();
        }
        return new Retorno(true);
      }
      catch (Exception ex)
      {
        return new Retorno(false, ex.Message);
      }
    }

    private Retorno InserirGrupo(GrupoResultados grupo)
    {
      try
      {
        StringBuilder campos = new StringBuilder();
        StringBuilder valores = new StringBuilder();

        // The parent column is listed only for a positive CodigoPai, so a group without a parent
        // gets no fk_grupo_pai. The value list below must follow the same test to keep columns and
        // values aligned.
        if (grupo.CodigoPai > 0)
        {
          campos.Append("descricao,descricao_totalizador,fk_grupo_pai,fk_estrutura_resultados,nivel,analitico");
        }
        else
        {
          campos.Append("descricao,descricao_totalizador,fk_estrutura_resultados,nivel,analitico");
        }

        valores.Append("'" + EscaparTexto(grupo.Descricao) + "',");
        valores.Append("'" + EscaparTexto(grupo.DescricaoTotalizador) + "',");
        if (grupo.CodigoPai > 0)
          valores.Append(grupo.CodigoPai.ToString() + ",");
        valores.Append(grupo.CodigoEstrutura.ToString() + ",");
        valores.Append(grupo.Nivel.ToString() + ",");
        valores.Append(grupo.Analitico);

        ObtenhaComando("INSERT INTO " + "tb_grupo_resultados(" + campos + ")" + " VALUES(" + valores + ")").Execute();

        // The new key is read back as the highest group key of this structure, which assumes the
        // row just inserted has the largest key.
        ICursor cursor = ObtenhaComando("SELECT MAX(pk_grupo_resultados) AS ultimocodigo FROM tb_grupo_resultados WHERE fk_estrutura_resultados = " + grupo.CodigoEstrutura.ToString()).ObtenhaCursor();
        if (cursor.Proximo())
        {
          Retorno retorno = InserirRelacaoContaContabil(grupo.Contas, cursor.ObtenhaLongo("ultimocodigo"));
          if (retorno.Status)
          {
            // On success the result carries the new group key, which callers pass as the parent
            // key of this group's children.
            retorno = new Retorno(true, cursor.ObtenhaLongo("ultimocodigo"));
          }
          cursor.Dispose();
          return retorno;
        }
        else
        {
          return new Retorno(false, "Ocorreu um problema na criação do grupo " + grupo.Descricao);
        }

      }
      catch (Exception ex)
      {
        return new Retorno(false, ex.Message);
      }
    }

    /// <summary>
    /// Inserts every child of the given node under codigoPai, recursing into each child before
    /// moving to the next sibling. It returns the first failure it meets and stops there.
    /// </summary>
    private Retorno PercorrerNivel(Dictionary<string, GrupoResultados> grupos, TreeNode nivel, long codigoEstrutura, long codigoPai)
    {
      for (int posicaoIni = 0; posicaoIni < nivel.Nodes.Count; posicaoIni++)
      {
        // A node Name missing from the dictionary makes the indexer throw, and InserirGrupos
        // catches it as a failure.
        GrupoResultados grupo = grupos[nivel.Nodes[posicaoIni].Name];
        grupo.CodigoPai = codigoPai;
        grupo.CodigoEstrutura = codigoEstrutura;
        // A node with no child nodes is stored as analytical.
        grupo.Analitico = nivel.Nodes[posicaoIni].Nodes.Count == 0;

        Retorno retorno = InserirGrupo(grupo);
        if (retorno.Status)
        {
          retorno = PercorrerNivel(grupos, nivel.Nodes[posicaoIni], codigoEstrutura, retorno.CodigoRegistro);
          if (!retorno.Status)
            return retorno;
        }
        else
        {
          return retorno;
        }
      }
      return new Retorno(true);
    }

    private Retorno InserirGrupos(EstruturaResultados estrutura)
    {
      try
      {

        // Links are deleted first because the subquery finds them through this structure's groups.
        // Run after the group delete, it would match nothing and leave the links behind.
        ObtenhaComando("DELETE FROM tb_grupo_resultado_conta_contabil WHERE fk_grupo_resultados IN(SELECT  pk_grupo_resultados FROM tb_grupo_resultados WHERE fk_estrutura_resultados = " + estrutura.Codigo.ToString() + ")").Execute();
        ObtenhaComando("DELETE FROM tb_grupo_resultados WHERE fk_estrutura_resultados = " + estrutura.Codigo.ToString()).Execute();
        // The root group is the dictionary entry named by the tree's root node. Only its structure
        // code is set here; its parent and analytical values are used as they stand.
        GrupoResultados grupo = estrutura.Grupos[estrutura.Arvore.Name];
        grupo.CodigoEstrutura = estrutura.Codigo;
        Retorno retorno = InserirGrupo(grupo);
        if (retorno.Status)
        {
          retorno = PercorrerNivel(estrutura.Grupos, estrutura.Arvore, estrutura.Codigo, retorno.CodigoRegistro);
          if (!retorno.Status)
            return retorno;
        }
        else
        {
          return retorno;
        }
      }
      catch (Exception ex)
      {
        return new Retorno(false, ex.Message);
      }
      return new Retorno(true);
    }

    /// <summary>
    /// Inserts the description row, rebuilds the group tree under the new key, then commits or
    /// rolls back.
    /// </summary>
    public override Retorno Criar(EstruturaResultados objeto)
    {
      StringBuilder campos = new StringBuilder();
      StringBuilder valores = new StringBuilder();

      campos.Append("descricao");
      valores.Append("'" + EscaparTexto(objeto.Descricao) + "'");

      Retorno retorno = CriarRegistro(campos.ToString(), valores.ToString(), false, true);
      if (retorno.Status)
      {
        // The structure key is needed before the groups are inserted, since every group row
        // references it.
        objeto.Codigo = retorno.CodigoRegistro;
        retorno = InserirGrupos(objeto);
        if (retorno.Status)
        {
          // InserirGrupos returns success without a key, so the structure key is put back for the
          // caller.
          retorno.CodigoRegistro = objeto.Codigo;
          AceitarTransacao();
          // The log entry is written only after the commit.
          GravarLogSenha(
                    new LogSenha(DateTime.Now,
                                 "Criação de nova DRE: " + objeto.Codigo.ToString() + " " + objeto.Descricao,
                                 "Cadastro de Estrutura")
                    );
        }
        else
        {
          RejeitarTransacao();
        }
        return retorno;
      }
      else
      {
        RejeitarTransacao();
        return retorno;
      }
    }

    /// <summary>
    /// Updates the description and rebuilds the group tree inside one transaction. Groups are
    /// deleted and reinserted, so their keys change on every edit.
    /// </summary>
    public override Retorno Editar(EstruturaResultados objeto)
    {
      StringBuilder campos = new StringBuilder();
      IniciarTransacao();

      campos.Append("descricao = '" + EscaparTexto(objeto.Descricao) + "'");

      Retorno retorno = EditarRegistro(campos.ToString(), objeto.Codigo);
      if (retorno.Status)
      {
        retorno = InserirGrupos(objeto);
        if (retorno.Status)
        {
          AceitarTransacao();
          // Change logs are written only after a successful commit.
          GravaLogSenhasEdicao(objeto);
        }
        else
        {
          RejeitarTransacao();
        }
        return retorno;
      }
      else
      {
        RejeitarTransacao();
        return retorno;
      }
    }

    /// <summary>
    /// Always logs the edit itself, plus one extra entry for each of the inserted, changed and
    /// removed group flags that is set.
    /// </summary>
    private void GravaLogSenhasEdicao(EstruturaResultados objeto)
    {
      GravarLogSenha(
                    new LogSenha(DateTime.Now,
                                 "Realizado alteração na DRE : " + objeto.Codigo.ToString() + " - " + objeto.Descricao,
                                 "Cadastro de Estrutura")
                    );
      if (objeto.AlteracaoEstruturaDRE.InserirGrupo)
        GravarLogSenha(
                 new LogSenha(DateTime.Now,
                              "Criado novo grupo na DRE : " + objeto.Codigo.ToString() + " - " + objeto.Descricao,
                              "Cadastro de Estrutura")
                 );
      if (objeto.AlteracaoEstruturaDRE.AlteracaoGrupo)
        GravarLogSenha(
                 new LogSenha(DateTime.Now,
                              "Realizado alteração do Grupo da DRE : " + objeto.Codigo.ToString() + " - " + objeto.Descricao,
                              "Cadastro de Estrutura")
                 );
      if (objeto.AlteracaoEstruturaDRE.RemoverGrupo)
        GravarLogSenha(
                 new LogSenha(DateTime.Now,
                              "Realizado exclusão de um Grupo da DRE : " + objeto.Codigo.ToString() + " - " + objeto.Descricao,
                              "Cadastro de Estrutura")
                 );
    }

    /// <summary>
    /// Removes links, then groups, then the structure row, in that order so no row is deleted
    /// before the rows that point to it. Any exception rolls back and returns failure.
    /// </summary>
    public Retorno Destruir(long codigo)
    {
      IniciarTransacao();
      try
      {
        ObtenhaComando("DELETE FROM tb_grupo_resultado_conta_contabil WHERE fk_grupo_resultados IN(SELECT  pk_grupo_resultados FROM tb_grupo_resultados WHERE fk_estrutura_resultados = " + codigo.ToString() + ")").Execute();
        ObtenhaComando("DELETE FROM tb_grupo_resultados WHERE fk_estrutura_resultados = " + codigo.ToString()).Execute();

        Retorno retorno = DestruirRegistro(codigo);
        if (retorno.Status)
        {
          AceitarTransacao();
        }
        else
        {
          RejeitarTransacao();
        }

        return retorno;
      }
      catch (Exception ex)
      {
        RejeitarTransacao();
        return new Retorno(false, ex.Message);
      }

    }

    /// <summary>
    /// Reads a group's accounts by joining the chart of accounts to the link table on account and
    /// digit.
    /// </summary>
    private List<ContaContabil> ObterContas(long codigoGrupo)
    {
      StringBuilder sql = new StringBuilder();
      List<ContaContabil> contas = new List<ContaContabil>();

      sql.Append("SELECT PC.*, GRCC.padrao_grupo ");
      sql.Append("FROM plano_conta as PC INNER JOIN ");
      sql.Append("     tb_grupo_resultado_conta_contabil AS GRCC ON PC.conta = GRCC.conta_contabil AND PC.digito = GRCC.digito_conta ");
      sql.Append("WHERE fk_grupo_resultados = " + codigoGrupo.ToString());

      ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

      while (cursor.Proximo())
      {
        ContaContabil contaContabil = new ContaContabil();
        contaContabil.Conta = cursor.ObtenhaString("conta");
        contaContabil.Digito = cursor.ObtenhaString("digito");
        contaContabil.Nome = cursor.ObtenhaString("nome");
        contaContabil.Natureza = cursor.ObtenhaString("natureza");
        contaContabil.ContaReduzida = cursor.ObtenhaInteiro("conta_reduzida");
        contaContabil.ContaContabilidade = cursor.ObtenhaString("conta_contabilidade");
        contaContabil.DigitoContabilidade = cursor.ObtenhaInteiro("digito_contabilidade");
        contaContabil.NomeContabilidade = cursor.ObtenhaString("nome_contabilidade");
        contaContabil.NaturezaContabilidade = cursor.ObtenhaString("natureza_contabilidade");
        contaContabil.ContaReduzidaContabilidade = cursor.ObtenhaInteiro("conta_reduzida_contabilidade");
        contaContabil.DigitoContaReduzidaContabilidade = cursor.ObtenhaInteiro("digito_conta_reduzida_contabilidade");
        contaContabil.TipoConta = cursor.ObtenhaString("tipo_conta");
        contaContabil.Balancete = cursor.ObtenhaShort("balancete");
        contaContabil.ContaMestre = cursor.ObtenhaShort("conta_mestre");
        contaContabil.Inativo = cursor.ObtenhaShort("inativo");
        contaContabil.CodigoEmpresa = cursor.ObtenhaInteiro("empresa");
        // The default flag comes from the link row, not from the chart of accounts.
        contaContabil.Padrao = cursor.ObtenhaBoleano("padrao_grupo");
        contas.Add(contaContabil);
      }

      return contas;
    }

    /// <summary>
    /// Builds one level of the tree, then recurses for each group's children. For a root 10 with
    /// child 20 and grandchild 30, the keys are "0.10.0", "10.20.1" and "20.30.2". Each group goes
    /// into the dictionary and into the node list under its key.
    /// </summary>
    private TreeNode ObterGruposNivel(long codigoEstrutura, long codigoAvo, long codigoPai, long nivel, TreeNode arvore, Dictionary<string, GrupoResultados> grupos)
    {
      TreeNode nodeUp = null;
      StringBuilder sql = new StringBuilder();

      // Level 1 hangs its children directly on the node passed in, which is the root.
      if (nivel == 1)
      {
        nodeUp = arvore;
      }
      else if (nivel > 1)
      {
        // From level 2 on, the parent node is found among the passed node's children by the key
        // built from grandparent, parent and the previous level. For grandchild 30 at level 2 this
        // is "10.20.1" under the root.
        nodeUp = arvore.Nodes[codigoAvo.ToString() + "." + codigoPai.ToString() + "." + (nivel - 1).ToString()];
      }

      // If no node matches, including at level 0, children are attached to a fresh node that is
      // not in the tree.
      if (nodeUp == null)
        nodeUp = new TreeNode();

      sql.Append(" SELECT * ");
      sql.Append(" FROM tb_grupo_resultados ");
      sql.Append(" WHERE ");
      sql.Append("       fk_estrutura_resultados = " + codigoEstrutura.ToString() + " AND ");
      // Level 0 is read without a parent filter, since codigoPai is 0 there.
      if (codigoPai > 0)
      {
        sql.Append("   fk_grupo_pai = " + codigoPai.ToString() + " AND ");
      }
      sql.Append("       nivel = " + nivel.ToString());

      ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

      // At level 0 only the first row is used, and it names the node itself instead of adding a
      // child to it.
      if (nivel == 0)
      {
        if (cursor.Proximo())
        {
          GrupoResultados grupoResultados = new GrupoResultados();
          grupoResultados.Codigo = cursor.ObtenhaLongo("pk_grupo_resultados");
          grupoResultados.CodigoPai = codigoPai;
          grupoResultados.CodigoEstrutura = codigoEstrutura;
          grupoResultados.Nivel = nivel;
          grupoResultados.Descricao = cursor.ObtenhaString("descricao");
          grupoResultados.DescricaoTotalizador = cursor.ObtenhaString("descricao_totalizador");
          grupoResultados.Contas = ObterContas(grupoResultados.Codigo);
          grupoResultados.Analitico = cursor.ObtenhaBoleano("analitico");
          // Dictionary.Add throws if the key is already present.
          grupos.Add(codigoPai.ToString() + "." + grupoResultados.Codigo.ToString() + "." + nivel.ToString(), grupoResultados);
          nodeUp.Name = codigoPai.ToString() + "." + grupoResultados.Codigo.ToString() + "." + nivel.ToString();
          nodeUp.Text = grupoResultados.Descricao;
          ObterGruposNivel(codigoEstrutura, codigoPai, grupoResultados.Codigo, nivel + 1, nodeUp, grupos);
        }
      }
      else
      {
        while (cursor.Proximo())
        {
          GrupoResultados grupoResultados = new GrupoResultados();
          grupoResultados.Codigo = cursor.ObtenhaLongo("pk_grupo_resultados");
          grupoResultados.CodigoPai = codigoPai;
          grupoResultados.CodigoEstrutura = codigoEstrutura;
          grupoResultados.Nivel = nivel;
          grupoResultados.Descricao = cursor.ObtenhaString("descricao");
          grupoResultados.DescricaoTotalizador = cursor.ObtenhaString("descricao_totalizador");
          grupoResultados.Contas = ObterContas(grupoResultados.Codigo);
          grupoResultados.Analitico = cursor.ObtenhaBoleano("analitico");
          grupos.Add(codigoPai.ToString() + "." + grupoResultados.Codigo.ToString() + "." + nivel.ToString(), grupoResultados);
          nodeUp.Nodes.Add(codigoPai.ToString() + "." + grupoResultados.Codigo.ToString() + "." + nivel.ToString(), grupoResultados.Descricao);
          // The current parent becomes the grandparent for the next level, so the lookup above can
          // rebuild the child's key.
          ObterGruposNivel(codigoEstrutura, codigoPai, grupoResultados.Codigo, nivel + 1, nodeUp, grupos);
        }
      }
      cursor.Dispose();
      // Only the level-0 call's result is used. It is the root node, or an empty new node when the
      // structure has no level-0 group.
      return nodeUp;
    }

    protected override EstruturaResultados PreencherDominioProblema(ICursor cursor)
    {
      EstruturaResultados estruturaResultados = new EstruturaResultados();

      estruturaResultados.Codigo = cursor.ObtenhaLongo("pk_estrutura_resultados");
      estruturaResultados.Descricao = cursor.ObtenhaString("descricao");
      // Starts at level 0 with no grandparent or parent, filling the new structure's Grupos
      // dictionary as it goes.
      estruturaResultados.Arvore = ObterGruposNivel(estruturaResultados.Codigo, 0, 0, 0, estruturaResultados.Arvore, estruturaResultados.Grupos);
      return estruturaResultados;
    }
  }
}
