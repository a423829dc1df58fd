/*
 * Lets the user find and pick a Setec municipality. The full list is loaded once from the city
 * facade when the controller is built. LocalizarMunicipio filters that in-memory list by the
 * screen's search text, and SelecionarMunicipio copies the screen's choice into
 * MunicipioSelecionado and closes the screen.
 */
using System;
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.Controle.Interfaces.CIH;
using JalteTia.Utilitarios;

namespace DradaRix.Controle.Controladores
{
    public class ControladorTelaMunicipioSetec : IControladorTelaMunicipioSetec
    {
        private ITelaCodigosMunicipiosSetec _tela;
        private IList<IMunicipioSetec> _municipios;

        public IMunicipioSetec MunicipioSelecionado { get; set; }
        
        public void Apresentar()
        {
            _tela.Apresentar();
        }

        public ControladorTelaMunicipioSetec(ITelaCodigosMunicipiosSetec tela)
        {
            _tela = tela;
            // Loaded only here, so municipalities added after the controller is built are not seen
            // until a new controller is made.
            _municipios = GetFachadaCidade().ObtenhaListaMunicipiosSetec();
        }
        public void LocalizarMunicipio()
        {
            List<IMunicipioSetec> resultadoBusca = new List<IMunicipioSetec>();

            // The search text is lowered, trimmed and stripped of accents. A ValorDeBusca of null
            // throws before the coalesce is reached.
            string textoBusca = UtilitarioTexto.RemoverAcentos(_tela.ValorDeBusca.ToLower().Trim()) ?? String.Empty;
            foreach (IMunicipioSetec AmunicipioSetec in _municipios)
                if (UtilitarioTexto.RemoverAcentos(AmunicipioSetec.Municipio.ToLower().Trim()).Contains(textoBusca))
                    resultadoBusca.Add(AmunicipioSetec);
            
            _tela.MunicipiosEncontrados = resultadoBusca; 
        }

        private IFachadaCidade GetFachadaCidade()
        {
            return CriadorFachadaCidade.CrieFachadaCidade();
        }

        public void SelecionarMunicipio()
        {
            MunicipioSelecionado = _tela.MunicipioSelecionado;
            // With no selection the screen stays open and MunicipioSelecionado stays null for the
            // caller to check.
            if (MunicipioSelecionado != null)
                _tela.Fechar();
        }
    }
}
