using System;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa o CatalogoAtualizacao no sistema
    ///</summary>
    public interface ICatalogoAtualizacao : ICloneable
    {

        //Identificador
        string Identificador { get; set; }

        //Nome do Arquivo
        string Nome { get; set; }

        //Endereço Recomendado Servidor
        string EnderecoServidor { get; set; }

        //Endereço Recomendado Cliente
        string EnderecoCliente { get; set; }

        //Indica se precisa copiar
        bool Copiar { get; set; }

        //Indica se precisa de registrar o RegSvr32
        bool regsvr32 { get; set; }

        //Indica se precisa registrar o RegAsm
        bool regasm { get; set; }
    }
}
