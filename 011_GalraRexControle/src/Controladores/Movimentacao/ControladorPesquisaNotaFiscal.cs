/*
 * Checks a note search filter against the kind of data its type expects and, when it passes, loads
 * the matching notes into the search screen. Otherwise it publishes a warning message and leaves
 * the data source unchanged.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using JalteTia.Apresentacao.Gerenciadores;
using System.Text.RegularExpressions;
using JalteTia.Enumeradores.Apresentacao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    public class ControladorPesquisaNotaFiscal : IControladorPesquisaNotaFiscal
    {
        private IPesquisaNotaFiscal _tela;
        public ControladorPesquisaNotaFiscal(ITela tela)
        {
            _tela = (IPesquisaNotaFiscal)tela;
        }

        public void PesquisaNotaFiscal()
        {
            IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();
            if(ValidaFiltros(_tela.ValorFiltro(), _tela.TipoFiltro()))
                _tela.FonteDados = fachada.ObtenhaNotasFiscais(_tela.ValorFiltro(), _tela.TipoFiltro());
            else
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "Valor informado do Filtro está incoerente. \r\nDigite outro valor conforme a regra do negócio e tente novamente.", EnumeradorTipoMensagem.ADVERTENCIA);
        }

        private bool ValidaFiltros(string valorFiltro, EFiltrosPesquisa tipoFiltro)
        {
            switch (tipoFiltro.Tipo)
            {
                case ETipoDado.NUMERICO:
                    // Digits only, at least one: "123" passes, while "12a" and "" fail.
                    return Regex.IsMatch(valorFiltro, @"^[0-9]+$");
                case ETipoDado.PALAVRA:
                    // Text filters must be at least one character long.
                    return valorFiltro.Length >= 1;
                case ETipoDado.DATA:
                    // Expects dd/mm/yyyy with day 00-31, month 00-12 and year 1000-2999:
                    // "15/03/2021" passes, while "32/01/2021" and "15/3/2021" fail.
                    return Regex.IsMatch(valorFiltro, @"^(([0-2]\d|[3][0-1])/([0]\d|[1][0-2])/[1-2][0-9]\d{2})$");
                // Filter types other than these three pass without any check.
                default:
                    return true;

            }
        }
    }
}
