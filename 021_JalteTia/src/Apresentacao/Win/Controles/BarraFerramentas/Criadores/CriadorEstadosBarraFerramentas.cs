using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Criadores
{
    /// <summary>
    /// Cria os estados da barra de ferramentas.
    /// </summary>
    public static class CriadorEstadosBarraFerramentas
    {
        public static IEstadoBarraFerramentas CrieEstadoSomenteLeitura()
        {
            return new EstadoSomenteLeitura();
        }

        /// <summary>
        /// Registro apenas exibido: nada a salvar nem a cancelar; as demais operações ficam livres.
        /// </summary>
        private class EstadoSomenteLeitura : IEstadoBarraFerramentas
        {
            private IBarraFerramentas _contexto;

            public IBarraFerramentas Contexto
            {
                set { _contexto = value; }
            }

            public void AtualizarBarraFerramentas()
            {
                _contexto.HabilitarBotaoNovo(true);
                _contexto.HabilitarBotaoPesquisar(true);
                _contexto.HabilitarBotaoAlterar(true);
                _contexto.HabilitarBotaoExcluir(true);
                _contexto.HabilitarBotaoCopiar(true);
                _contexto.HabilitarBotaoSair(true);
                _contexto.HabilitarBotaoSalvar(false);
                _contexto.HabilitarBotaoCancelar(false);
            }
        }
    }
}
