/*
 * Municipality screen controller contract: locate, select and present operations, plus a
 * read-write IMunicipioSetec holding the chosen municipality.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorTelaMunicipioSetec
    {
        void LocalizarMunicipio();
        void SelecionarMunicipio();
        IMunicipioSetec MunicipioSelecionado { get; set; }
        void Apresentar();
    }
}
