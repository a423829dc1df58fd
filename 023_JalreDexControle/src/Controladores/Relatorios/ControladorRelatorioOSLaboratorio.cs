using System;
using System.Collections.Generic;
using System.Linq;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.Controle.Interfaces.Controladores.Relatorios;
using JalreDex.Controle.Interfaces.CIH.Relatorios;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;
using JalreDex.PrototipoCriador.TransferenciaDados;
using JalteTia.Apresentacao.Gerenciadores;



namespace JalreDex.Controle.Controladores.Relatorios
{
    /// <summary>
    /// Controlador da tela de Relatorio de OS por Laboratório. É o responsável pela 
    /// tomada das decisões a respeito da tela do Relatorio de OS por Laboratório. 
    /// </summary>
    public class ControladorRelatorioOSLaboratorio : ControladorAbstratoApresentacao, IControladorRelatorioOSLaboratorio
    {
        #region Construtores
        /// <summary>
        /// Construtor de <c>ControladorRelatorioOSLaboratorio</c>.
        /// </summary>
        /// <param name="tela">A tela que é manipulada por esse controlador
        /// </param>
        public ControladorRelatorioOSLaboratorio(ITela tela) : base(tela) { }

        /// <summary>
        /// Construtor de <c>ControladorRelatorioOSLaboratorio</c> modificado.
        /// </summary>
        /// <param name="tela">A tela que é manipulada por esse controlador</param>
        /// <param name="EhControladorPadrao">
        /// Indica se o controlador é o principal (padrão) do sistema 
        /// </param>
        public ControladorRelatorioOSLaboratorio(ITela tela,bool EhControladorPadrao) : 
            base(tela, EhControladorPadrao) { }



        #endregion
        #region Métodos Públicos

        /// <summary>
        /// Loads the service orders of the logged company between the two dates and groups them by
        /// laboratory for the preview.
        /// </summary>
        public void ApresentarRelatorioOSLaboratorio(DateTime inicial, DateTime final)
        {
            // Reloads the logged company through the facade using the code stored in the session,
            // so the report uses full company data.
            IEmpresa empresaLogada = CriadorFachadaEmpresa.CrieFachadaEmpresa().Consultar(
                    ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                    ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);
            
            IFachadaOrdemServicoPrescricao ctrlOrdemServico =
                CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();

            var listaOS = ctrlOrdemServico.ObtenhaOrdensServico(empresaLogada, EFiltrosPesquisa.Vazio, "", inicial, final);

            List<DTOOSLaboratorio> lista = new List<DTOOSLaboratorio>();
            // Distinct and the grouping Where both depend on ILaboratorio equality. An order with
            // a null laboratory makes os.Laboratorio.Equals throw.
            foreach (ILaboratorio lab in listaOS.Select(os=>os.Laboratorio).Distinct())
            {
                lista.Add(new DTOOSLaboratorio
                {
                    Laboratorio = lab,
                    OrdensServico = listaOS.Where(os => os.Laboratorio.Equals( lab)).Select(os => new DTOOrdemServico(os)).ToList()
                });
            }
            
            // An empty period shows an informative message instead of an empty preview.
            if (lista.Any())
            {
                (_tela as IRelatorioOSLaboratorio).ApresentarPreview(empresaLogada, lista);
            }
            else
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem(
                "Nenhum registro encontrado.",
                "Não foi encontrado nenhum registro de OS no período informado.",
                JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA);
            }

        }
        #endregion
    }
}
