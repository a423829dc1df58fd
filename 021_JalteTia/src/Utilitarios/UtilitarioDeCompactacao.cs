/*
 * Compresses a file into a .gz copy beside it and expands a .gz file back, streaming 4 KB at a
 * time through GZipStream. The instance methods take a path string and pass a FileInfo to the
 * static methods. Those return the path of the file they produced.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace JalteTia.Utilitarios
{
    public class UtilitarioDeCompactacao
    {
        public string CompactarArquivo(String EnderecoArquivo)
        {
            return Compactar(ObtemFileInfo(EnderecoArquivo));
        }
        
        public string DescompactarArquivo(String EnderecoArquivo)
        {
            return Descompactar(ObtemFileInfo(EnderecoArquivo));
        }

        private FileInfo ObtemFileInfo(String EnderecoArquivo)
        {
            return new FileInfo(EnderecoArquivo);
        }
        
        private static UtilitarioDeArquivos UtilArquivos = new UtilitarioDeArquivos();

        public static string Compactar(FileInfo file)
        {
            // A file whose extension marks it as compressed is returned unchanged, and no new file
            // is written.
            if (UtilArquivos.VerificaArquivoCompactado(file))
            {
                return file.FullName;
            }
            
            String NomeArquivo = "";

            string compressedFileName = file.FullName + ".gz";

            FileStream inFile = new FileStream(file.FullName, FileMode.Open);
            // FileMode.Create overwrites any existing file with the same .gz name.
            FileStream outFile = new FileStream(compressedFileName, FileMode.Create);

            GZipStream compStream = new GZipStream(outFile, CompressionMode.Compress);

            byte[] bart = new byte[4096];
            // Starting at 1 lets the loop run at least once. The last Read returns 0, and writing
            // 0 bytes adds nothing before the loop ends.
            int rdlen = 1;
            while (rdlen > 0)
            {
                rdlen = inFile.Read(bart, 0, 4096);
                compStream.Write(bart, 0, rdlen);
            }

            NomeArquivo = compressedFileName;

            inFile.Close();
            // The gzip stream is closed before outFile, so its remaining compressed data is
            // written while the file is still open.
            compStream.Close();
            outFile.Close();

            return NomeArquivo;
        }

        public static string Descompactar(FileInfo file)
        {
            // Every ".gz" in the full path is removed, so "C:\d\a.txt.gz" becomes "C:\d\a.txt",
            // which is then created or overwritten.
            string originalFileName = file.FullName.Replace(".gz", "");

            FileStream inFile = new FileStream(file.FullName, FileMode.Open);
            FileStream outFile = new FileStream(originalFileName, FileMode.Create, FileAccess.ReadWrite);

            GZipStream compStream = new GZipStream(inFile, CompressionMode.Decompress);

            byte[] bart = new byte[4096];
            int rdlen = 1;
            while (rdlen > 0)
            {
                rdlen = compStream.Read(bart, 0, 4096);
                outFile.Write(bart, 0, rdlen);
            }

            inFile.Close();
            compStream.Close();
            outFile.Close();

            return originalFileName;
        }
    }
}
