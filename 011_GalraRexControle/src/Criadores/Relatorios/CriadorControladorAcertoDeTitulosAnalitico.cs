/*
 * Creates a new ControladorAcertoDeTitulosAnaliticos on each call, exposed through its report
 * controller interface and built without any screen.
 */
namespace GalraRex.Controle.Criadores.Relatorios {
    public class CriadorControladorAcertoDeTitulosAnalitico {
        public static GalraRex.Controle.Interfaces.Controladores.Financeiro.Relatorios.IControladorAcertoDeTitulosAnaliticos CrieControladorAcertoDeTitulos() {
            return new GalraRex.Controle.Controladores.Financeiro.ControladorAcertoDeTitulosAnaliticos();
        }
    }
}
