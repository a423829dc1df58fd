/*
 * Declares a mapper on the shared abstract base whose setup hook does nothing and whose
 * file-listing method returns null to every caller.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    using System.Collections.Generic;

    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia;

    public class MapeadorXml : JalteTia.Persistencia.ConexaoBancoDados.MapeadorAbstrato
    {
        protected override void iniciar()
        { }

        public List<IArquivoNFE> ObtenhaArquivos()
        {
            return null;
        }
    }
}
