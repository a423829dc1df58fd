/*
 * Stores, changes, lists and deletes fixed-asset movement rows in tb_movimentacao_bem_imobilizado,
 * building each SQL statement by formatting values into text. Insira ties the new row to the
 * fiscal document last inserted on the same session through currval. Both Insira and Atualize set
 * data_baixa to today's date for the BA and AT movement types and to NULL for any other.
 * ObtenhaPorPeriodo and ObtenhaMovimentacoes join each movement to its asset row and pass every
 * row to Mapeie, which builds the movement with a partly filled asset object.
 */
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Anotadores.Criacao;
using JalteTia.Utilitarios.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    [InterfaceReferenciaAttribute(typeof(IMapeadorMovimentacaoBemImobilizado))]
    public class MapeadorMovimentacaoBemImobilizado : MapeadorAbstrato, IMapeadorMovimentacaoBemImobilizado
    {
        public void Insira(IMovimentacaoBemImobilizado IMovimentacaoBemImobilizado)
        {
            // Uses the session's current tb_documento_fiscal sequence value, so the movement points at
            // the fiscal document key last issued on this connection. The document must therefore be
            // inserted before this call.
            string PkDocumentoFiscal = "currval('tb_documento_fiscal_pk_documentofiscal_seq')";

            // Only {0} and {1} are quoted here; the other placeholders are written raw so that
            // numbers, the currval expression and the NULL keyword pass through as SQL, and {9}
            // gets its quotes from the code that builds it.
            string sql = @"insert into tb_movimentacao_bem_imobilizado (data_mov,tipo_mov,fk_documento_fiscal,valor_icms_operacao_propria,
                                                            valor_icms_subst_tributaria,valor_icms_frete,valor_icms_diferencial_aliquota,numero_parcela_icms,
                                                            vlr_parcela_icms_passivel_apropriacao,data_baixa,fk_empresa,fk_bem_imobilizado) values ('{0}','{1}',{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}) ";

            // Monetary values go through FormatacaoNumeric.ToNumeric before being placed unquoted.
            // data_baixa takes the current date, not DataMovimentacao, so a BA movement dated in
            // an earlier month is still stamped with the day it is inserted.
            long qtde = ObtenhaComando(string.Format(sql, IMovimentacaoBemImobilizado.DataMovimentacao.ToString("yyyy-MM-dd"),
                                                       IMovimentacaoBemImobilizado.ETipoMovimentacaoBem.Id,
                                                       PkDocumentoFiscal,
                                                       FormatacaoNumeric.ToNumeric(IMovimentacaoBemImobilizado.ICMSOperacaoPropria),
                                                       FormatacaoNumeric.ToNumeric(IMovimentacaoBemImobilizado.ICMSSubstituicaoTributaria),
                                                       FormatacaoNumeric.ToNumeric(IMovimentacaoBemImobilizado.ICMSFrete),
                                                       FormatacaoNumeric.ToNumeric(IMovimentacaoBemImobilizado.ICMSDiferencialAliquota),
                                                       IMovimentacaoBemImobilizado.NumeroParcela,
                                                       FormatacaoNumeric.ToNumeric(IMovimentacaoBemImobilizado.ValorPassivelApropriacao),
                                                       (ReferenceEquals(IMovimentacaoBemImobilizado.ETipoMovimentacaoBem, ETipoMovimentacaoBem.BA) ||
                                                       ReferenceEquals(IMovimentacaoBemImobilizado.ETipoMovimentacaoBem, ETipoMovimentacaoBem.AT)) ? "'" + DateTime.Now.ToString("yyyy-MM-dd") + "'" : "NULL",
                                                       IMovimentacaoBemImobilizado.Empresa.Codigo,
                                                       IMovimentacaoBemImobilizado.BemImobilizado.Codigo)).Execute();
        }

        /// <summary>
        /// Changes only tipo_mov and data_baixa of the row whose pk_mov_bem equals Codigo. Moving a
        /// row to any type other than BA or AT resets data_baixa to NULL, and saving a BA or AT row
        /// again restamps it with today's date.
        /// </summary>
        public void Atualize(IMovimentacaoBemImobilizado movimentacaoBem)
        {
            string sql = @"update tb_movimentacao_bem_imobilizado set tipo_mov = '{0}' , data_baixa = {1} where pk_mov_bem = {2}";

            string valor = "NULL";

            if (movimentacaoBem.ETipoMovimentacaoBem.Equals(ETipoMovimentacaoBem.BA)
              || movimentacaoBem.ETipoMovimentacaoBem.Equals(ETipoMovimentacaoBem.AT))
            {
                valor = "'" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            }

            long qtde = ObtenhaComando(string.Format(sql, movimentacaoBem.ETipoMovimentacaoBem.Id, valor, movimentacaoBem.Codigo)).Execute();
        }

        protected override void iniciar()
        {

        }

        /// <summary>
        /// BETWEEN includes both ends, and only the date part of each bound is used. A non-empty
        /// Iniciais adds a substring match on the asset description, with single quotes doubled;
        /// null or empty means no description filter, and % or _ inside it still act as LIKE
        /// wildcards.
        /// </summary>
        public List<IMovimentacaoBemImobilizado> ObtenhaPorPeriodo(DateTime dataInicio, DateTime dataFinal, string Iniciais)
        {
            string valor = string.Empty;
            if (!string.IsNullOrEmpty(Iniciais))
            {
                valor = string.Format("and descricao_bem like '%{0}%'", Iniciais.Replace("'", "''"));
            }


            // The select * over the join supplies both the movement columns and descricao_bem and
            // numero_parcelas from the asset table, which Mapeie reads by name.
            string sql = @"select * from tb_movimentacao_bem_imobilizado inner join tb_bem_imobilizado on pk_bem_imobilizado = fk_bem_imobilizado where data_mov BETWEEN '{0}' AND '{1}' " + valor;


            List<IMovimentacaoBemImobilizado> lista = new List<IMovimentacaoBemImobilizado>();

            using (ICursor cursor = ObtenhaComando(string.Format(sql, dataInicio.ToString("yyyy-MM-dd"), dataFinal.ToString("yyyy-MM-dd"))).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(Mapeie(cursor));
                }
            }

            return lista;
        }

        /// <summary>
        /// Expects the cursor to sit on a row of the movement and asset join. Company, fiscal
        /// document and data_baixa are not read, so the returned object leaves them unset, and the
        /// asset gets only its code, description and installment count.
        /// </summary>
        public IMovimentacaoBemImobilizado Mapeie(ICursor cursor)
        {
            IMovimentacaoBemImobilizado movimentacaoBem = CriadorGenerico.ObtenhaInstancia<IMovimentacaoBemImobilizado>();
            movimentacaoBem.DataMovimentacao = cursor.ObtenhaData("data_mov");
            movimentacaoBem.Codigo = cursor.ObtenhaLongo("pk_mov_bem");
            // tipo_mov holds the Id that Insira and Atualize wrote, turned back into the
            // enumeration item here.
            movimentacaoBem.ETipoMovimentacaoBem = ETipoMovimentacaoBem.ObtenhaItem(cursor.ObtenhaString("tipo_mov"));
            movimentacaoBem.ICMSOperacaoPropria = cursor.ObtenhaDouble("valor_icms_operacao_propria");
            movimentacaoBem.ICMSSubstituicaoTributaria = cursor.ObtenhaDouble("valor_icms_subst_tributaria");
            movimentacaoBem.ICMSFrete = cursor.ObtenhaDouble("valor_icms_frete");
            movimentacaoBem.ICMSDiferencialAliquota = cursor.ObtenhaDouble("valor_icms_diferencial_aliquota");
            movimentacaoBem.ValorPassivelApropriacao = cursor.ObtenhaDouble("vlr_parcela_icms_passivel_apropriacao");
            movimentacaoBem.NumeroParcela = cursor.ObtenhaInteiro("numero_parcela_icms");
            movimentacaoBem.BemImobilizado = CriadorGenerico.ObtenhaInstancia<IBemImobilizado>();
            movimentacaoBem.BemImobilizado.Codigo = cursor.ObtenhaLongo("fk_bem_imobilizado");
            movimentacaoBem.BemImobilizado.Nome = cursor.ObtenhaString("descricao_bem");
            movimentacaoBem.BemImobilizado.NumeroParcelas = cursor.ObtenhaInteiro("numero_parcelas");
            return movimentacaoBem;
        }

        /// <summary>
        /// Lists every movement of one company with no date filter and no ORDER BY, so the row
        /// order is whatever the database returns.
        /// </summary>
        public IList<IMovimentacaoBemImobilizado> ObtenhaMovimentacoes(DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa empresa)
        {
            string sql = @"select * from tb_movimentacao_bem_imobilizado inner join tb_bem_imobilizado on pk_bem_imobilizado = fk_bem_imobilizado where fk_empresa = " + empresa.Codigo;


            IList<IMovimentacaoBemImobilizado> lista = new List<IMovimentacaoBemImobilizado>();

            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(Mapeie(cursor));
                }
            }

            return lista;
        }

        /// <summary>
        /// Removes only the row whose pk_mov_bem equals the movement's Codigo.
        /// </summary>
        public void Exclua(IMovimentacaoBemImobilizado movimentacao)
        {
            string sql = @"delete from tb_movimentacao_bem_imobilizado where pk_mov_bem = " + movimentacao.Codigo;

            long qtde = ObtenhaComando(sql).Execute();
        }
        
    }
}
