/*
 * Builds the presentation manager for a screen. A screen that is a System.Web.UI.Page gets
 * GerenciadorApresentacaoWeb, and any other screen gets GerenciadorApresentacaoWin. The manager is
 * created by reflection with the screen as its only constructor argument. One shared instance is
 * handed out, and the key-to-type dictionary is filled on the first ObtenhaInstancia call.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Web.Gerenciador;
using JalteTia.Apresentacao.Win.Gerenciador;

namespace JalteTia.Apresentacao.Criadores
{
    public class CriadorGerenciadorApresentacao
    {
        private static CriadorGerenciadorApresentacao _instancia = new CriadorGerenciadorApresentacao();
        private static Dictionary<string, Type> _dicionarioDeTipos;
        private const string TELA_WEB = "WEB";
        private const string TELA_WINDOWS = "WINDOWS";

        private CriadorGerenciadorApresentacao() { }

        public static CriadorGerenciadorApresentacao ObtenhaInstancia() {
            if(_dicionarioDeTipos == null){
                PopuleDicionarioDeTipos();
            }
            return _instancia;
        }

        private string ObtenhaPrefixo(ITela Tela) {
            if (EhSistemaWindows(Tela))
                return TELA_WINDOWS;
            else
                return TELA_WEB;
        }

        private bool EhSistemaWindows(ITela Tela) {
            // Anything that is not a Page counts as Windows, a null screen included, because null
            // is not a Page.
            return Tela is System.Web.UI.Page ? false : true;
        }

        private static void PopuleDicionarioDeTipos() {
            _dicionarioDeTipos = new Dictionary<string, Type>();
            _dicionarioDeTipos.Add(TELA_WEB, typeof(GerenciadorApresentacaoWeb));
            _dicionarioDeTipos.Add(TELA_WINDOWS, typeof(GerenciadorApresentacaoWin));
        }

        /// <summary>
        /// ObtenhaInstancia must have run first, or the dictionary is still null and the lookup
        /// throws. The cast throws if the created type does not implement the chosen interface.
        /// </summary>
        public IGerenciadorApresentacao CrieTela(ITela Tela) {
            if (EhSistemaWindows(Tela))
                return (IGerenciadorApresentacaoWin) Activator.CreateInstance(_dicionarioDeTipos[ObtenhaPrefixo(Tela)], Tela);
            else
                return (IGerenciadorApresentacaoWeb)Activator.CreateInstance(_dicionarioDeTipos[ObtenhaPrefixo(Tela)], Tela);
        }
    }
}
