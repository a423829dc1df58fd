using System;
using BoletoConector.Enumeradores;
using JalteTia.Utilitarios;
using MivoZa.Controle.Movimentações;
using MivoZa.DominioProblema.Movimentações;

namespace MivoZa.CIH_WinForms.Movimentações
{
    /// <summary>
    /// Online slip generation: the marked titles get their slips, which are registered with the
    /// bank's online service (Banco do Brasil through its own service, the others through the
    /// signed one) before they are printed.
    /// </summary>
    public class FormGeradorBoletosOnline : FormGeradorBoletos
    {
        public FormGeradorBoletosOnline()
        {
            Text = "Geração de Boletos Online";
        }

        protected override void Gerar()
        {
            GeracaoBoleto geracao = ObterGeracao();
            if (geracao == null)
                return;
            ControladorRegistroOnline registro = new ControladorRegistroOnline();
            try
            {
                if (geracao.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.BancoDoBrasil)
                    Informar(registro.RegistrarBoletosBB(geracao), "Boletos registrados com sucesso!");
                else
                    Informar(registro.RegistrarBoletosDaVenda(geracao), "Boletos registrados com sucesso!");
            }
            catch (Exception ex)
            {
                // The signing and the signed service's answer are not guarded below this screen.
                UtilitarioMensagens.MostrarMensagemErro(this, "Falha no registro online dos boletos! Erro: " + ex.Message);
            }
            Consultar();
        }
    }
}
