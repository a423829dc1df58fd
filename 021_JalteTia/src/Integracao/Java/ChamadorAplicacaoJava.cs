using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Integracao.Interfaces;
using System.Diagnostics;
using System.IO;

namespace JalteTia.Integracao.Java
{
   
    public class ChamadorAplicacaoJava:IChamadorAplicacaoJava
    {
        
        /// <summary>
        /// Contador para controlar paramentros
        /// </summary>
        int contadorParamentros = 0;

        /// <summary>
        /// Dicionario para guardar paramentros
        /// </summary>
        IDictionary<int, string> dicionarioParametros =
            new Dictionary<int, string>();


        /// <summary>
        /// Método para adicionar paramentros simples(textos)
        /// </summary>
        /// <param name="paramentro"></param>
        public void AdicioneParamento(string paramentro)
        {
            // Keys are consecutive from 0, which lets ExecuteJar replay them in insertion order.
            dicionarioParametros.Add(contadorParamentros++, paramentro);
        }

        /// <summary>
        /// Método que executar um jar.
        /// </summary>
        /// <param name="caminho">Caminho da java</param>
        /// <param name="nome_jar">nome do arquivo jar que será executado</param>
        public void ExecuteJar(string caminho, string nome_jar)
        {
            ExecuteJar(caminho, nome_jar, false);
        }



        /// <summary>
        /// Método que executar um jar esperando terminar inicialmente
        /// </summary>
        /// <param name="caminho">Caminho da java</param>
        /// <param name="nome_jar">nome do arquivo jar que será executado</param>
        public void ExecuteJar(string caminho,string nome_jar,bool aguardarExecucao)
        {


            StringBuilder sbParamentros = new StringBuilder();
            // Parameters are joined by spaces without quoting, so a parameter with spaces becomes
            // several arguments.
            for (int i = 0; i < contadorParamentros; i++)
            {
                sbParamentros.Append(dicionarioParametros[i]).Append(" ");
            }

            // Read from the machine environment only; when unset, java.exe is resolved through the
            // normal search path.
            string JavaDir = Environment.GetEnvironmentVariable("SABRE_JAVA", EnvironmentVariableTarget.Machine);

            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(JavaDir ?? "", @"java.exe"),
                                                         "-jar \"" + Path.Combine(caminho, nome_jar) + "\" " + sbParamentros);
            info.CreateNoWindow = true;
            info.UseShellExecute = false;


            Process proc = Process.Start(info);
            if (proc == null)
            {
                throw new InvalidOperationException("??");
            }
            // Without waiting, the process handle is never closed here and the exit code is not
            // read.
            if (aguardarExecucao)
            {
                proc.WaitForExit();
                int ret = proc.ExitCode;
                proc.Close();
            }
        }
    }
}
