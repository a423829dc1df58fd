/*
 * Builds and previews three billing reports. Each one wraps a single object in a one-element array
 * and registers it under its runtime type name. Remessa and RemessaPagamento take the same DTO
 * type, so they share the data source name and differ only in the layout file they load.
 */
using MivoZa.DominioProblema.Relatorios;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace ZalroTro.Relatorios.Cobranca
{
    public class RelatorioCobranca : RelatorioBase
    {
        public void Remessa(DTORelatorioRemessa objeto)
        {
            this.Relatorio = new FastReport.Report();

            DTORelatorioRemessa[] vetor = new DTORelatorioRemessa[] { objeto };
            // The source name comes from objeto.GetType().Name, so a null objeto throws here. An
            // instance of a subclass registers under the subclass name, and the layout must refer
            // to that name.
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioRemessa.frx");
            this.Visualizar();
        }

        public void Retorno(DTORelatorioRetorno objeto)
        {
            this.Relatorio = new FastReport.Report();

            DTORelatorioRetorno[] vetor = new DTORelatorioRetorno[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioRetorno.frx");
            this.Visualizar();
        }

        public void RemessaPagamento(DTORelatorioRemessa objeto)
        {
            this.Relatorio = new FastReport.Report();

            DTORelatorioRemessa[] vetor = new DTORelatorioRemessa[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioRemessaPagamento.frx");
            this.Visualizar();
        }
    }
}
