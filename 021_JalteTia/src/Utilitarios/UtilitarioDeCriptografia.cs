/*
 * Encrypts and decrypts text with Rijndael, using a key built from a static secret and a fixed IV,
 * and passes the ciphertext as Base64. It also signs files by running openssl as an external
 * process and reading its hex output. Cifrar and Decifrar build the key the same way, cutting or
 * padding the secret to 32 ASCII characters, which is what lets decryption recover encrypted text.
 * Signing needs openssl.exe in the folder the caller names.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace JalteTia.Utilitarios
{
    public class UtilitarioDeCriptografia
    {
        /// <summary>
        /// Cifrar and Decifrar overwrite this field with its 32-character form, so after the first
        /// call the length check finds exactly 32.
        /// </summary>
        private static String ChaveSecreta = "CHAVE_SECRETA_PLACEHOLDER";

        [DllImport("kernel32", EntryPoint = "Sleep")]
        public static extern void Sleep(long dwMilliseconds);

        public static String Cifrar(String texto)
        {
            Byte[] TextBytes;
            Byte[] Key = null;

            Byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            Int32 len;

            MemoryStream ms = new MemoryStream();

            // Null characters are removed, matching Decifrar, which strips them from its output.
            // The text is then encoded as ASCII, where non-ASCII characters become '?'.
            texto = texto.Replace("\0", "");
            TextBytes = System.Text.Encoding.ASCII.GetBytes(texto.ToCharArray());

            len = ChaveSecreta.Length;

            // A shorter secret is padded with 'X' and a longer one is truncated, giving 32 bytes,
            // a 256-bit key.
            if (len >= 32)
                ChaveSecreta = ChaveSecreta.Substring(0, 32);
            else
                ChaveSecreta = ChaveSecreta.PadRight(32, 'X');

            Byte[] Key2 = System.Text.Encoding.ASCII.GetBytes(ChaveSecreta.ToCharArray());

            CryptoStream cs;
            
            RijndaelManaged RMCrypto = new RijndaelManaged();

            try
            {
                cs = new CryptoStream(ms, RMCrypto.CreateEncryptor(Key2, IV), CryptoStreamMode.Write);

                cs.Write(TextBytes, 0, TextBytes.Length);
                // FlushFinalBlock writes the padded last block before the bytes are taken from the
                // memory stream.
                cs.FlushFinalBlock();

                Key = ms.ToArray();

                ms.Close();
                cs.Close();
            }
            catch (Exception)
            {
            }

            return Convert.ToBase64String(Key);
        }

        public static String Decifrar(String textoEcriptado)
        {
            Byte[] TextBytes;

            Byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            RijndaelManaged RMCrypto = new RijndaelManaged();

            TextBytes = Convert.FromBase64String(textoEcriptado);

            MemoryStream ms;
            CryptoStream cs;
            byte[] TestData;

            Int32 len = ChaveSecreta.Length;

            if (len >= 32)
            {
                ChaveSecreta = ChaveSecreta.Substring(0, 32);
            }
            else
            {
                len = ChaveSecreta.Length;
                ChaveSecreta = ChaveSecreta.PadRight(32, 'X');
            }

            TestData = System.Text.Encoding.ASCII.GetBytes(ChaveSecreta.ToCharArray());

            // The buffer is sized by the Base64 length, which exceeds the plaintext length. Unused
            // bytes stay zero and are removed by the final Replace.
            Byte[] Key2 = new Byte[textoEcriptado.Length];

            ms = new MemoryStream(TextBytes);

            try
            {
                cs = new CryptoStream(ms, RMCrypto.CreateDecryptor(TestData, IV), CryptoStreamMode.Read);
                cs.Read(Key2, 0, Key2.Length);

                cs.FlushFinalBlock();

                ms.Close();
                cs.Close();
            }
            catch (Exception)
            {
            }

            return System.Text.Encoding.ASCII.GetString(Key2).Replace("\0","");
        }


        public static string GerarAssinaturaDigital(string caminhoArquivo, string caminhoChave, bool chaveCriptografada, string passwordChave, string algoritmoCriptografia, string diretorioOpenSSL)
        {
            String assinatura = string.Empty;
            string caminhoTemporario = System.IO.Path.GetTempFileName();
            string opcaoSenha = string.Empty;

            System.Diagnostics.Process processo = new System.Diagnostics.Process();

            if (chaveCriptografada)
            {
                // The key password reaches openssl through an environment variable of the child
                // process and -passin env:, so it is not part of the command-line arguments.
                processo.StartInfo.EnvironmentVariables["OPENSSL_PASSWORD"] = passwordChave;
                opcaoSenha = " -passin env:OPENSSL_PASSWORD";
            }

            processo.StartInfo.FileName = diretorioOpenSSL + "\\openssl.exe";
            processo.StartInfo.UseShellExecute = false;
            processo.StartInfo.CreateNoWindow = true;
            processo.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // Backslashes in the paths become forward slashes. The command signs the file's digest
            // with the chosen algorithm and writes the result as hex to a temporary file.
            processo.StartInfo.Arguments = " dgst -" + algoritmoCriptografia + " -sign \"" + caminhoChave.Replace("\\", "/") + "\"" + opcaoSenha + " -out \"" + caminhoTemporario.Replace("\\", "/") + "\" -hex \"" + caminhoArquivo.Replace("\\", "/") + "\"";
            
            processo.Start();

            // The output file is read only after openssl has exited.
            processo.WaitForExit();

            FileStream fs = File.OpenRead(caminhoTemporario);
            StreamReader sr = new StreamReader(fs);

            using (fs)
            {
                using (sr)
                {
                    string conteudo = sr.ReadLine();

                    if (!string.IsNullOrEmpty(conteudo))
                        assinatura = conteudo.Substring(conteudo.IndexOf("=") + 1).Trim();
                }
            }

            return assinatura;
        }
    }
}
