/*
 * Reads and writes service records in tb_cnae_servico, keyed by pk_cnae_servico. Obtenha and
 * ObtenhaTodos share ObtenhaBMOCnaeServico to turn a cursor row into an object. Insira does not
 * write the key; after inserting it reads back MAX(pk_cnae_servico) through ObtenhaUltimoCodigo
 * and returns that value. Atualize and Elimine select their row by the same key.
 */
using System.Text;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorCnaeServico : MapeadorAbstrato, IMapeadorCnaeServico
    {
        protected override void iniciar()
        {   
        }

        /// <summary>
        /// Returns null when no row has the code.
        /// </summary>
        public ICnaeServico Obtenha(long codigo)
        {
            string consulta = "SELECT * FROM tb_cnae_servico WHERE pk_cnae_servico = " + codigo.ToString();

            using (ICursor dr = ObtenhaComando(consulta).ObtenhaCursor())
            {
                if (dr.Proximo())
                    return ObtenhaBMOCnaeServico(dr);
            }

            return null;
        }

        private ICnaeServico ObtenhaBMOCnaeServico(ICursor dr)
        {
            ICnaeServico cnaeServico = CriadorConceitosLogistica.CrieCnaeServico();

            cnaeServico.Codigo = dr.ObtenhaLongo("pk_cnae_servico");
            cnaeServico.CodigoCnae = dr.ObtenhaString("codigo_cnae");
            cnaeServico.DescricaoAtividade = dr.ObtenhaString("descricao_atividade");

            return cnaeServico;
        }

        public IList<ICnaeServico> ObtenhaTodos()
        {

            string consulta = "SELECT * FROM tb_cnae_servico";
            // The try/finally disposes the cursor even when mapping a row throws, just as a using
            // block would.
            ICursor dr = ObtenhaComando(consulta).ObtenhaCursor();
            IList<ICnaeServico> cnaesServicos = new List<ICnaeServico>();
            try
            {
                while (dr.Proximo())
                {
                    cnaesServicos.Add(ObtenhaBMOCnaeServico(dr));
                }
            }
            finally
            {
                dr.Dispose();
            }

            return cnaesServicos;
        }

        public long Insira(ICnaeServico cnaeServico)
        {
            StringBuilder consulta = new StringBuilder();

            consulta.Append("INSERT INTO tb_cnae_servico ");
            consulta.Append("(codigo_cnae,descricao_atividade) ");
            consulta.Append("VALUES ");
            // Each text value is wrapped in quotes with its inner quotes doubled, and a null value
            // becomes ''.
            consulta.Append("('" + cnaeServico.CodigoCnae?.Replace("'", "''") + "',");
            consulta.Append("'" + cnaeServico.DescricaoAtividade?.Replace("'", "''") + "')");

            ObtenhaComando(consulta.ToString()).Execute();

            // Returns the highest key in the table after the insert, taken as the new row's code.
            return ObtenhaUltimoCodigo();
        }

        public long ObtenhaUltimoCodigo()
        {
            string consulta = "SELECT MAX(pk_cnae_servico) FROM tb_cnae_servico";

            using (ICursor cursor = ObtenhaComando(consulta).ObtenhaCursor())
            {
                if (cursor.Proximo())
                    return cursor.ObtenhaLongo("max");
            }

            // Falls back to 1 when the query yields no row.
            return 1;
        }

        public void Elimine(long codigo)
        {
            string consulta = "DELETE FROM tb_cnae_servico WHERE pk_cnae_servico = " + codigo.ToString();

            ObtenhaComando(consulta).Execute();
        }

        /// <summary>
        /// Overwrites both text columns of the row with key Codigo, with quotes doubled.
        /// </summary>
        public void Atualize(ICnaeServico cnaeServico)
        {
            StringBuilder consulta = new StringBuilder();

            consulta.Append("UPDATE tb_cnae_servico SET ");
            consulta.Append("codigo_cnae = '" + cnaeServico.CodigoCnae?.Replace("'", "''") + "', ");
            consulta.Append("descricao_atividade = '" + cnaeServico.DescricaoAtividade?.Replace("'", "''") + "' ");
            consulta.Append("WHERE pk_cnae_servico = " + cnaeServico.Codigo.ToString());

            ObtenhaComando(consulta.ToString()).Execute();
        }

    }
}
