/*
 * Writes the same domain export twice, from two controller instances, into a fresh temporary
 * directory. It then checks that every file produced holds exactly one line starting "01" and one
 * starting "9999". So a second export in the same minute must not add a second header or trailer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalraRex.Controle.Controladores.Integracao;
using GalraRex.DominioProblema.Contabil;
using GalraRex.DominioProblema.Integracao;
using GalraRex.DominioProblema.Integracao.DTO;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexControle
{
    public class IntegracaoDominioTests
    {
        [Fact]
        public void Exportar_duas_vezes_no_mesmo_minuto_deixa_um_cabecalho_e_um_rodape()
        {
            // The file is <directory>\DOMINIO_<cnpj>_<minute>.txt: in the directory, or beside it
            // where the backslash is no separator.
            string diretorio = Path.Combine(Path.GetTempPath(), "dominio" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(diretorio);
            var dto = new DTOGeracaoArquivoDominio
            {
                CNPJ = "12345678000199", DataInicial = new DateTime(2026, 1, 1), DataFinal = new DateTime(2026, 1, 31),
                IntegracaoDominio = new IntegracaoDominio { CodigoDominio = 7, DiretorioArquivos = diretorio, Usuario = "teste" },
            };
            dto.LancamentosContabeis.Add(new MovimentoContabil { Codigo = 1, Data = new DateTime(2026, 1, 5), Historico = "venda", Itens = new List<MovimentoContabilItem>() });

            new ControladorIntegracaoDominio().GeraArquivoLancamentoLote(dto);
            new ControladorIntegracaoDominio().GeraArquivoLancamentoLote(dto);

            // Files are gathered both inside the directory and in the temp folder under names that
            // start with the directory's name followed by at least one more character. The comment
            // above says the file can land in either place.
            string[] arquivos = Directory.GetFiles(diretorio).Concat(Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(diretorio) + "?*")).ToArray();
            Assert.NotEmpty(arquivos);
            foreach (string arquivo in arquivos)
            {
                string[] linhas = File.ReadAllLines(arquivo);
                // Each file is deleted right after reading, so the directory is empty when
                // Directory.Delete runs at the end; that call throws on a non-empty directory.
                File.Delete(arquivo);
                Assert.Equal(1, linhas.Count(l => l.StartsWith("01")));
                Assert.Equal(1, linhas.Count(l => l.StartsWith("9999")));
            }
            Directory.Delete(diretorio);
        }
    }
}
