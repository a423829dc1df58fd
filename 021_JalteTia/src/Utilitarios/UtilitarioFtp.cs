/*
 * Downloads a file over FTP with the credentials set on the instance, either returning the open
 * response stream or copying it into a local folder. The last response is kept in a field so the
 * finalizer can close it.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Policy;
using JalteTia.Utilitarios;

namespace JalteTia.Utilitarios
{
    public class UtilitarioFtp
    {
        private string usrCredencial;
        public string UsrCredencial
        {
            set
            {
                usrCredencial = value;
            }
            get
            {
                return usrCredencial;
            }
        }

        private string pwdCredencial;
        public string PwdCredencial
        {
            set
            {
                pwdCredencial = value;
            }
            get
            {
                return pwdCredencial;
            }
        }
        private FtpWebResponse response;

        ~UtilitarioFtp()
        {
            try
            {
                // With no download made, response is null; the exception from Close is caught and
                // logged instead of leaving the finalizer.
                response.Close();
            }
            catch (Exception ex)
            {
                JalteTia.Utilitarios.UtilitarioLogger.EscrevaLogErro(ex.Message, MethodBase.GetCurrentMethod().DeclaringType);
            }

        }

        public Stream CarregarArquivo(Url url, string arquivo)
        {
            // The address is plain concatenation, so url.Value must already end with the path
            // separator before the file name.
            var request =
                (FtpWebRequest)
                    WebRequest.Create(url.Value + arquivo);

            request.Method = WebRequestMethods.Ftp.DownloadFile;

            request.Credentials =
                new NetworkCredential(UsrCredencial, PwdCredencial);

            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = true;

            response =
                (FtpWebResponse)request.GetResponse();

            return
                response.GetResponseStream();
        }

        public void CopiarArquivoDePara(Url url, string arquivo, string pastaDestino)
        {
            var stream = CarregarArquivo(url, arquivo);
            const int bufferSize = 2048;
            var buffer = new byte[bufferSize];

            // The local file takes the remote name, and FileMode.Create overwrites any existing
            // file.
            var outStream = new FileStream(Path.Combine(pastaDestino, arquivo), FileMode.Create);
            int readCount = stream.Read(buffer, 0, buffer.Length);

            // Copies 2048-byte chunks until Read returns 0 at the end of the download.
            while (readCount > 0)
            {
                outStream.Write(buffer, 0, readCount);
                readCount = stream.Read(buffer, 0, buffer.Length);
            }

            outStream.Close();
            stream.Close();
        }

    }

}
