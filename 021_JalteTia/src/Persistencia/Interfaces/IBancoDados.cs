using System;
using JalteTia.Enumeradores.Persistencia;
using System.Data.Common;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa um banco de dados no sistema
    ///</summary>
    public interface IBancoDados : ICloneable
    {

        //Identificador do BD
        string Identificador { get; set; }

        //Descrição
        string Descricao { get; set; }

        //Nome da base dos dados
        string NomeBaseDados { get; set; }

        //Servidor do Banco
        string Servidor { get; set; }

        //Usuario do Banco
        string Usuario { get; set; }

        //Senha do Banco
        string Senha { get; set; }

        //Porta para Conexão
        string Porta { get; set; }

        //Metadata
        string Metadata { get; set; }

        //Provider para Iterop
        int ProviderInterop { get; set; }

        //Banco para Interop
        int BancoInterop { get; set; }

        //Provider para Banco de Dados
        EnumeradorProvedorBancoDados Provider { get; set; }

        //Base de Dados
        EnumeradorBaseDados Banco { get; set; }
    }
}
