// Stand-in for the DAMDFE printing of the Zeus MDFe library (MDFe.Damdfe.Base, MDFe.Damdfe.Fast:
// a report layout drawn by a report engine). A renderer is not rebuilt here: the plain one of the
// DFe stand-in (DocumentoTexto) lists the manifest's main data as text.
using System.Linq;
using DFe.Utils;
using MDFe.Classes.Informacoes;
using MDFe.Classes.Retorno;

namespace MDFe.Damdfe.Base
{
    /// <summary>
    /// Turns a processed manifest into text lines for the shared renderer: status banners, issuer,
    /// number and route, access key, protocol, vehicle and drivers, NF-e keys per unloading city,
    /// and totals. Logomarca and QuebrarLinhasObservacao are ignored here, whereas the library's
    /// report prints the logo.
    /// </summary>
    public class ConfiguracaoDamdfe
    {
        public byte[] Logomarca { get; set; }
        public bool DocumentoCancelado { get; set; }
        public bool DocumentoEncerrado { get; set; }
        public bool QuebrarLinhasObservacao { get; set; }
        public string Desenvolvedor { get; set; }
    }
}

namespace MDFe.Damdfe.Fast
{
    public class DamdfeFrMDFe : DocumentoTexto
    {
        public DamdfeFrMDFe(MDFeProcMDFe proc, Base.ConfiguracaoDamdfe configuracao)
        {
            var inf = proc.MDFe.InfMDFe;
            Linhas.Add("DAMDFE - Documento Auxiliar do Manifesto Eletrônico de Documentos Fiscais");
            if (configuracao.DocumentoCancelado)
                Linhas.Add("*** MDF-e CANCELADO ***");
            if (configuracao.DocumentoEncerrado)
                Linhas.Add("*** MDF-e ENCERRADO ***");
            Linhas.Add(inf.Emit.XNome + "  CNPJ: " + inf.Emit.CNPJ + "  IE: " + inf.Emit.IE);
            Linhas.Add("Nº " + inf.Ide.NMDF + "  Série " + inf.Ide.Serie + "  Emissão " + inf.Ide.DhEmi.ToString("dd/MM/yyyy HH:mm:ss")
                       + "  " + inf.Ide.UFIni + " -> " + inf.Ide.UFFim);
            Linhas.Add("Chave de acesso: " + (inf.Id ?? "").Replace("MDFe", ""));
            if (proc.ProtMDFe != null && proc.ProtMDFe.InfProt != null)
                Linhas.Add("Protocolo de autorização: " + proc.ProtMDFe.InfProt.NProt);
            var rodo = inf.InfModal.Modal as MDFeRodo;
            if (rodo != null && rodo.VeicTracao != null)
                Linhas.Add("Veículo: " + rodo.VeicTracao.Placa + "  Condutores: "
                           + string.Join(", ", (rodo.VeicTracao.Condutor ?? Enumerable.Empty<MDFeCondutor>()).Select(c => c.XNome)));
            foreach (var descarga in inf.InfDoc.InfMunDescarga)
                foreach (var nfe in descarga.InfNFe ?? Enumerable.Empty<MDFeInfNFe>())
                    Linhas.Add(descarga.XMunDescarga + ": NF-e " + nfe.ChNFe);
            Linhas.Add("Documentos: " + inf.Tot.QNFe + "  Valor da carga: " + inf.Tot.ProxyvCarga + "  Peso: " + inf.Tot.ProxyQCarga + " " + inf.Tot.CUnid);
            if (inf.InfAdic != null)
                Linhas.Add(inf.InfAdic.InfCpl);
            if (!string.IsNullOrEmpty(configuracao.Desenvolvedor))
                Linhas.Add(configuracao.Desenvolvedor);
        }
    }
}
