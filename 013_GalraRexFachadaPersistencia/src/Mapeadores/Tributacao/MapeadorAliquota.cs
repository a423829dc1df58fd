/*
 * Loads one tax rate from the aliquota table by key and maps codigo, nome and the decimal
 * aliquota_do_imposto column into an IAliquota built by the tributação creator.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tributacao
{
    /// <summary>
    /// Banco de dados: aliquota
    /// </summary>
    public class MapeadorAliquota : MapeadorAbstrato, IMapeadorAliquota
    {
        public IAliquota ObtenhaAliquota(long codigo)
        {
            string sql = "SELECT * FROM aliquota WHERE codigo = " + codigo;
            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                    return this.ObtenhaBMOAliquota(cursor);
                // When no row matches, a new unfilled IAliquota from the creator is returned
                // instead of null, so callers get an object back either way.
                return CriadorConceitosTributacao.CrieAliquota();
            }

        }

        private IAliquota ObtenhaBMOAliquota(ICursor dr)
        {
            IAliquota aliquota = CriadorConceitosTributacao.CrieAliquota();
            aliquota.Codigo = dr.ObtenhaLongo("codigo");
            aliquota.Nome = dr.ObtenhaString("nome");
            aliquota.ValorAliquota = dr.ObtenhaDecimal("aliquota_do_imposto");
            return aliquota;
        }


        protected override void iniciar()
        {
            // Dummy
        }
    }
}
