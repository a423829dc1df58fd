/*
 * Decides whether a file counts as compressed from its extension alone.
 */
using System;
using System.IO;

namespace JalteTia.Utilitarios
{
    public class UtilitarioDeArquivos
    {
        public Boolean VerificaArquivoCompactado(FileInfo file)
        {
            // The match is case-sensitive, so ".gz", ".zip" and ".rar" count but ".GZ" does not.
            switch (file.Extension)
            {
                case ".gz":
                    return true;
                case ".zip":
                    return true;
                case ".rar":
                    return true;
            }

            return false;
        }
    }
}
