using System;
using System.IO;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia.Apresentacao
{
    /// <summary>
    /// The state control of a registration form (FormCrudWin): which toolbar buttons each state
    /// allows, and when the fields are cleared, opened and locked.
    /// </summary>
    public class ControleDeEstadosTests
    {
        public ControleDeEstadosTests()
        {
            // FormBaseWin marks the process as a client in the framework settings it reads.
            Environment.SetEnvironmentVariable("SABRE_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuracao"));
        }

        [Fact]
        public void Cadastro_passa_por_insercao_observacao_edicao_e_cancelamento()
        {
            using (var form = new FormCrudWin())
            {
                var campo = new SbTextEdit { Name = "txtNome", Valor = "anterior" };
                form._pnlWorkspace.Controls.Add(campo);
                var painel = form._pnlTrabalho;

                painel.Novo();
                Assert.Equal("", campo.Valor);
                Assert.True(campo.Habilitado);
                Assert.True(painel.BtnSalvar.Enabled && painel.BtnCancelar.Enabled);
                Assert.False(painel.BtnAdicionar.Enabled || painel.BtnEditar.Enabled || painel.BtnPesquisar.Enabled);

                campo.Valor = "JOSE";
                painel.Salvar();
                Assert.Equal("JOSE", campo.Valor);
                Assert.False(campo.Habilitado);
                Assert.True(painel.BtnEditar.Enabled && painel.BtnExcluir.Enabled && painel.BtnAdicionar.Enabled);
                Assert.False(painel.BtnSalvar.Enabled || painel.BtnCancelar.Enabled);

                painel.Editar();
                Assert.True(campo.Habilitado);
                Assert.True(painel.BtnSalvar.Enabled);
                Assert.False(painel.BtnExcluir.Enabled);

                // Cancelling an edit goes back to the record as it was shown.
                painel.Cancelar();
                Assert.False(campo.Habilitado);
                Assert.True(painel.BtnEditar.Enabled);
                Assert.False(painel.BtnSalvar.Enabled);
            }
        }
    }
}
