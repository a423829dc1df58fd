/*
 * Loads one tax registration from tb_cadastro_tributacao by its pk_codigo key and maps only that
 * key and descricao into an ICadastroTributacao.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tributacao
{
    public class MapeadorCadastroTributacao : MapeadorAbstrato, IMapeadorCadastroTributacao
    {
        protected override void iniciar()
        {
            // Dummy.
        }

        public ICadastroTributacao ObtenhaCadastroTributacao(long codigo)
        {
            string sql = "SELECT * FROM tb_cadastro_tributacao WHERE pk_codigo = " + codigo;
            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                    return this.ObtenhaBMOCadastroTributacao(cursor);
                // No matching row yields null, so callers must check the result before using it.
                return null;
            }
        }

        private ICadastroTributacao ObtenhaBMOCadastroTributacao(ICursor dr)
        {
            ICadastroTributacao cadastro = CriadorConceitosTributacao.CrieCadastroTributacao();
            // The key column here is pk_codigo, unlike the plain codigo used by the aliquota
            // table.
            cadastro.Codigo = dr.ObtenhaLongo("pk_codigo");
            cadastro.Descricao = dr.ObtenhaString("descricao");
            return cadastro;
        }

    }
}
