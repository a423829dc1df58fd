/*
 * Saves an asset ICMS apportionment. Insira writes the tb_apropriacao_bem row with its period and
 * totals. InsiraApropriacaoBemMovimentacao then reads the new row's code and writes one link row
 * per asset movement, with its installment number. ExisteParcelaApropriadaDoBem checks whether
 * such a link exists, and numbers enter the SQL text through ToNumeric, which writes a dot as the
 * decimal separator.
 */
using System;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using JalteTia.Persistencia.ConexaoBancoDados;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorApropriacaoBem : MapeadorAbstrato, IMapeadorApropriacaoBem
    {
        /// <summary>
        /// Returns true if this installment is already linked to the movement, meaning an
        /// apropriation row with the same fk_movimentacao_bem and parcela exists. The cursor is
        /// disposed here.
        /// </summary>
        public bool ExisteParcelaApropriadaDoBem(int parcela, IMovimentacaoBemImobilizado movimentacao)
        {
            String sql = "select * from tb_movimentacao_apropriacao_bem where fk_movimentacao_bem = {0} and parcela = {1}";
            var cursor = ObtenhaComando(String.Format(sql, movimentacao.Codigo, parcela)).ObtenhaCursor();
            try
            {
                return cursor.ExisteProximo();
            }
            finally
            {
                // The cursor is cast through object so that the IDisposable test compiles whatever
                // ICursor declares. It is disposed only when it implements IDisposable.
                var descartavel = (object)cursor as IDisposable;
                if (descartavel != null) descartavel.Dispose();
            }
        }


        /// <summary>
        /// Must run on the same connection right after the insert into tb_apropriacao_bem, because
        /// PostgreSQL's currval fails when nextval has not yet been used on that sequence in the
        /// session. If no row comes back, Codigo keeps its previous value.
        /// </summary>
        public void InsiraApropriacaoBemMovimentacao(IApropriacaoBemImobilizado IApropriacaoBemImobilizado)
        {
            String sql = "insert into tb_movimentacao_apropriacao_bem (fk_apropriacao_bem,fk_movimentacao_bem,parcela) values({0},{1},{2})";
            // Takes the code of the row just inserted by Insira as the sequence's current value in
            // this connection, so an insert by another session in between does not change it.
            using (var cursor = ObtenhaComando("SELECT currval('tb_apropriacao_bem_pk_apropriacao_seq') AS codigo").ObtenhaCursor())
                if (cursor.Proximo())
                    IApropriacaoBemImobilizado.Codigo = cursor.ObtenhaLongo("codigo");

            // Writes one link row per movement, with that movement's installment number. An empty
            // Movimentacoes list writes no links but still leaves the code read above on the
            // object.
            foreach (var item in IApropriacaoBemImobilizado.Movimentacoes)
            {
                var result = ObtenhaComando(String.Format(sql, IApropriacaoBemImobilizado.Codigo, item.Codigo,item.NumeroParcela)).Execute();    
            }
            
        }

        public void Insira(IApropriacaoBemImobilizado apropriacaoBemImobilizado)
        {
            String sql = @"insert into tb_apropriacao_bem (data_inicio,data_final,saldo_inicial,valor_parcela_passivel_apropriacao,valor_somatorio_saida_exportacao,
                                                  valor_total_saidas,indice_participacao,valor_total_icms_apropriacao) values ('{0}','{1}',{2},{3},{4},{5},{6},{7})";

            // Dates go in as quoted yyyy-MM-dd text and the six amounts as bare numeric literals
            // produced by ToNumeric.
            int result =  ObtenhaComando(String.Format(sql, apropriacaoBemImobilizado.DataInicio.ToString("yyyy-MM-dd"),
                                    apropriacaoBemImobilizado.DataFinal.ToString("yyyy-MM-dd"),
                                    apropriacaoBemImobilizado.SaldoInicial.ToNumeric(),
                                    apropriacaoBemImobilizado.TotalValorPassivelApropriacao.ToNumeric(),
                                    apropriacaoBemImobilizado.TotalValorSaidasESaidasExportacao.ToNumeric(),
                                    apropriacaoBemImobilizado.TotalSaidas.ToNumeric(),
                                    apropriacaoBemImobilizado.IndiceParticipacaoSaidas.ToNumeric(),
                                    apropriacaoBemImobilizado.ValorApropriacaoICMS.ToNumeric())).Execute();

            InsiraApropriacaoBemMovimentacao(apropriacaoBemImobilizado);

            
        }

        protected override void iniciar()
        {
            
        }
    }

    public static class FormatacaoNumeric
    {
        /// <summary>
        /// Turns the default double text into a SQL numeric literal by replacing the comma. Under a
        /// culture with a decimal comma, 1234,5 becomes 1234.5; under a culture with a decimal dot,
        /// the text is unchanged.
        /// </summary>
        public static String ToNumeric(this double value)
        {
            return value.ToString().Replace(",", ".");
        }
    }
}
