/*
 * Creates the application's WinForms screens through one generic factory that tracks a single
 * instance per form type in a static dictionary keyed by that type. Each public Crie method
 * delegates to Crie<T>. If the stored form of that type is still visible, Crie<T> restores it if
 * minimized, brings it to front and returns it. Otherwise a new instance replaces the stored one.
 * The order-of-service screen first checks the registration period and may return null, so callers
 * of that method must handle null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Enumeradores.Apresentacao;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.Controle.Uteis;
using JalreDex.CIH_WinForms.Paineis;

namespace JalreDex.CIH_WinForms.Criadores
{
    public class CriadorCIH
    {
        /// <summary>
        /// Shared by every call for the life of the process; entries are replaced but never
        /// removed, so a closed form stays referenced until its type is requested again.
        /// </summary>
        private static IDictionary<Type, object> dicionarioTelas = new Dictionary<Type, object>();

        #region Cadastros
        public static CadastroPaciente CrieCadastroPaciente()
        {
            return Crie<CadastroPaciente>();
        }

        public static CadastroAtributosDetalhes CrieCadastroAtributoDetalhe()
        {
            return Crie<CadastroAtributosDetalhes>();
        }

        public static CadastroPrescritor CrieCadastroPrescritor()
        {
            return Crie<CadastroPrescritor>();
        }

        public static CadastroOrdemServicoPrescricao CrieCadastroOrdemServicoPrescricao()
        {
            // When the period check fails, a warning is published and no form is created or
            // stored, so the dictionary is left unchanged.
            if(GerentePeriodoRegistroAviamento.VerificarConsistenciaPeriodoAviamento() == false)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem(
                "Período de Registro Vencido ou Inexistente",
                "O período de registro de Ordens de Serviço expirou ou ainda não foi aberto. \r\n Comunique ao supervisor ou registre o período se tiver permissão para tal funcionalidade.",
                EnumeradorTipoMensagem.ADVERTENCIA);
                return null;
            }
            return Crie<CadastroOrdemServicoPrescricao>();
        }

        public static CadastroLaboratorio CrieCadastroLaboratorio()
        {
            return Crie<CadastroLaboratorio>();
        }

        public static CadastroResponsavelTecnico CrieCadastroResponsavelTecnico()
        {
            return Crie<CadastroResponsavelTecnico>();
        }
        #endregion

        #region Paineis
        public static PainelDeControle CriePainelDeControle()
        {
            return Crie<PainelDeControle>();
        }
        #endregion

        #region Relatorios

        public static FrmPrintPreviewOrdemServicoPrescricao CrieFrmRelatorioOrdemServico()
        {
            return Crie<FrmPrintPreviewOrdemServicoPrescricao>();
        }

        public static FrmRelatorioOS CrieFrmRelatorioOS()
        {
            return Crie<FrmRelatorioOS>();
        }

        public static RelatorioOSLaboratorio CrieFrmRelatorioOSLaboratorio()
        {
            return Crie<RelatorioOSLaboratorio>();
        }

        public static FrmRelatorioRegistrosAviamentoReceituarioOptico CrieFrmRelatorioRegistrosAviamentoReceituarioOptico()
        {
            return Crie<FrmRelatorioRegistrosAviamentoReceituarioOptico>();
        }

        public static FrmTermoAceiteCancelamentoResponsavelTecnico CrieFrmTermoAceiteCancelamentoResponsavelTecnico()
        {
            return Crie<FrmTermoAceiteCancelamentoResponsavelTecnico>();
        }

        public static FrmTermoRegistroReceituarioOptico CrieFrmTermoRegistroReceituarioOptico()
        {
            return Crie<FrmTermoRegistroReceituarioOptico>();
        }
        #endregion

        public static CheckListAceiteOrdemServico CrieCheckListAceiteOrdemServico()
        {
            return Crie<CheckListAceiteOrdemServico>();
        }

        /// <summary>
        /// Criação de form generico. Esse metodo interno cria um form no parametro generico T e o retorna.
        /// Caso o form de tipo T já exista e esteja visível, ele será retornado. Fazendo com que seja criado somente uma instancia
        /// por form aberto.
        /// </summary>
        private static T Crie<T>()
        {
            // T is cast to Form throughout, so each type passed here must be a Form with a public
            // parameterless constructor for Activator.CreateInstance.
            object form;

            if (dicionarioTelas.TryGetValue(typeof(T), out form))
            {
                if (((Form)form).Visible)
                {

                    // Restores a minimized window first so the reused form becomes visible on
                    // screen, not just reordered.
                    if (((Form)form).WindowState == FormWindowState.Minimized)
                        ((Form)form).WindowState = FormWindowState.Normal;

                    ((Form)form).BringToFront();
                    return (T)form;

                }

                // Reached when the stored form is not visible, for example after it was closed or
                // when it was created but Show was never called. A fresh instance overwrites the
                // entry, so two calls before showing the first form yield two different objects.
                dicionarioTelas[typeof (T)] = form = Activator.CreateInstance(typeof (T));
                ((Form) form).BringToFront();

                return (T)form;
            }

            // First request for this type; Add cannot collide because TryGetValue just found no
            // entry.
            form = Activator.CreateInstance(typeof(T));
            dicionarioTelas.Add(typeof(T), form);
            ((Form)form).BringToFront();
            return (T)form;
        }
    }
}
