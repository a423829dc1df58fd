// Stand-in for DevExpress.XtraReports.UI's bands: each prints its controls as document lines
// (the plain controls of a band on one line, each table row and subreport line on its own).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public abstract class Band : XRControl
    {
        // The order in which the document prints the bands of each kind.
        internal abstract int Ordem { get; }

        internal IEnumerable<string> ImprimaLinhas(object linha)
        {
            if (!Visible) return Enumerable.Empty<string>();
            if (!DispareBeforePrint()) return Enumerable.Empty<string>();
            var linhas = new List<string>();
            var avulsos = new List<string>();
            foreach (var controle in Controls)
            {
                var textos = controle.Imprima(linha);
                if (controle is XRTable || controle is XRSubreport) linhas.AddRange(textos);
                else avulsos.AddRange(textos);
            }
            if (avulsos.Count > 0) linhas.Insert(0, string.Join("  ", avulsos));
            return linhas;
        }

        internal override IEnumerable<XRControl> Filhos()
        {
            return Enumerable.Empty<XRControl>();
        }
    }

    public class TopMarginBand : Band { internal override int Ordem => 0; }
    public class PageHeaderBand : Band { internal override int Ordem => 2; }
    public class GroupHeaderBand : Band { internal override int Ordem => 3; }
    public class DetailBand : Band { internal override int Ordem => 4; }
    public class BottomMarginBand : Band { internal override int Ordem => 8; }

    public class BandCollection : Collection<Band>
    {
        private readonly XtraReport _relatorio;

        public BandCollection(XtraReport relatorio)
        {
            _relatorio = relatorio;
        }

        protected override void InsertItem(int index, Band item)
        {
            item.Parent = _relatorio;
            base.InsertItem(index, item);
        }

        public void AddRange(Band[] bands)
        {
            foreach (var b in bands) Add(b);
        }
    }
}
