using System.IO;

namespace JalteTia.Utilitarios
{
    public class UtilitarioDeEntradaSaida : Interfaces.IUtilitarioDeEntradaSaida
    {
        public bool SalvarArquivo(string conteudo, string enderecoArquivo, string nomeArquivo)
        {
            if (!Directory.Exists(enderecoArquivo))
                Directory.CreateDirectory(enderecoArquivo);

            if (!File.Exists(enderecoArquivo + nomeArquivo))
            {
                using (var sw = new StreamWriter(enderecoArquivo + nomeArquivo))
                {
                    sw.Write(conteudo);
                }
            }

            return true;
        }
    }
}
