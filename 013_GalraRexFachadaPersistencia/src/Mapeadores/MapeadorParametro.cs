/*
 * Loads billing parameters, protest days, fine, interest and discount, from the first row of
 * dados_impressora into a Parametro. The query has no company filter, so the first row the
 * database returns is the one used, and an empty table gives null.
 */
using GalraRex.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
    public class MapeadorParametro : MapeadorAbstrato
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// The domain names differ from the columns: Juros reads juros_carteira and Desconto reads
        /// desconto_carteira.
        /// </summary>
        private Parametro PreencherDominioProblema(ICursor cursor)
        {
            var objeto = new Parametro();
            objeto.DiasProtesto = cursor.ObtenhaInteiro("diasprotesto");
            objeto.Multa = cursor.ObtenhaDouble("multa"); ;
            objeto.Juros = cursor.ObtenhaDouble("juros_carteira"); ;
            objeto.Desconto = cursor.ObtenhaDouble("desconto_carteira");
            return objeto;
        }

        public Parametro ObterRegistro()
        {
            // The cursor is disposed on both branches before returning.
            ICursor comando = this.ObtenhaComando(@"SELECT * FROM dados_impressora").ObtenhaCursor();
            if (comando.Proximo())
            {
                Parametro parametro = PreencherDominioProblema(comando);
                comando.Dispose();
                return parametro;
            }
            else
            {
                comando.Dispose();
                return null;
            }
        }
    }
}
