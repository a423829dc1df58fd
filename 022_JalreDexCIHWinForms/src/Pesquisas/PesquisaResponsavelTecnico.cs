/*
 * Technical-manager search form: the base gets the title and the Nome and Codigo filters, and a
 * "Reg/Órgão" column is added with 100 as its last argument where the other searches pass 150.
 * Each query goes to a controller created with this form as its view.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Responsáveis Técnicos search: its controller fills the grid through the facade.
    /// </summary>
    public class PesquisaResponsavelTecnico : PesquisaCadastroBase<IResponsavelTecnico>, IPesquisaResponsavelTecnico
    {
        private readonly IControladorPesquisaResponsavelTecnico _ctrl;

        public PesquisaResponsavelTecnico()
            : base("Pesquisa de Responsáveis Técnicos", EFiltrosPesquisa.Nome, EFiltrosPesquisa.Codigo)
        {
            AdicioneColuna("Reg/Órgão", "RegOrgao", 100);
            _ctrl = CriadorControladorPesquisa.CrieControladorPesquisaResponsavelTecnico(this);
        }

        public override void ExecutaConsulta()
        {
            _ctrl.PesquisaResponsavelTecnico();
        }
    }
}
