/*
 * Supplies IControladorCadastroNotaFiscal by building a new ControladorCadastroNotaFiscal bound to
 * the given screen on each call.
 */
using GalraRex.Controle.Controladores.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorCadastroNotaFiscal
    {
        public static IControladorCadastroNotaFiscal Crie(ITela tela)
        {
            return new ControladorCadastroNotaFiscal(tela);
        }
    }
}
