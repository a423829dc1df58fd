using System;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa um arquivo de atualização no sistema
    ///</summary>
    public interface IArquivoDeAtualizacao : ICloneable 
    {
        //Nome do arquivo
        string Nome { get; set; }

        //Endereço Servidor
        string EnderecoServidor { get; set; }

        //Endereço Local
        string EnderecoLocal { get; set; }

        //Registro no Asm
        bool RegAsm { get; set; }

        //Copiar para GAC
        bool Gac { get; set; }

        //Registro no Sverr32
        bool RegSvr32 { get; set; }

        //Retorna os dados do arquivo no formato de string
        string ToString();

    }
}
