using JalteTia.DominioProblema.Constantes.Interfaces;

namespace JalteTia.DominioProblema.Constantes
{
    /// <summary>
    /// Classe que contem as constantes necessarias pelo trabalho com Web, Desktop dentre outros.
    /// </summary>
    public class ConstantesSessao : IConstantesSessao
    {
        private const string _empresa = "EmpresaLogada";

        private const string _dadosReplicacao = "$$$__DADOS_REPLICACAO";

        private static ConstantesSessao _instancia = new ConstantesSessao();

        public static ConstantesSessao ObtenhaInstancia()
        {
            return _instancia;
        }

        public string EmpresaLogada
        {
            get { return _empresa; }
        }

        public string DadosReplicacao
        {
            get { return _dadosReplicacao; }
        }
    }
}
