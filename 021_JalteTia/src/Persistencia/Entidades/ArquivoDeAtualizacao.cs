/*
 * Holds one update file entry: its name, a server address, a local address and three flags for
 * RegAsm, GAC and RegSvr32 registration. Clone copies all six properties into a new instance.
 * Serialize writes the same six values into an ObjetoSerializacao under fixed keys, and the
 * protected constructor reads them back by those keys, so a key renamed on one side breaks the
 * round trip.
 */
using JalteTia.Persistencia.Interfaces;
using JalteTia.Serializacao;
using System;

namespace JalteTia.Persistencia.Entidades
{
    [Serializable]
    public class ArquivoDeAtualizacao : IArquivoDeAtualizacao, ICloneable, ISerializavel
    {
        public string Nome { get; set; }
        public string EnderecoServidor { get; set; }
        public string EnderecoLocal { get; set; }
        public bool RegAsm { get; set; }
        public bool Gac { get; set; }
        public bool RegSvr32 { get; set; }

        public ArquivoDeAtualizacao() { }

        public object Clone()
        {
            return new ArquivoDeAtualizacao()
            {
                EnderecoLocal = this.EnderecoLocal,
                EnderecoServidor = this.EnderecoServidor,
                Gac = this.Gac,
                Nome = this.Nome,
                RegAsm = this.RegAsm,
                RegSvr32 = this.RegSvr32
            };
        }
        
        public override string ToString()
        {
            // Nome.ToString() throws when Nome is null, so an entry built with the parameterless
            // constructor needs a name before it is printed.
            return Nome.ToString();
        }

        #region ISerializavel Membros

        public void Serialize(ObjetoSerializacao Dicionario)
        {
            Dicionario.Add("Nome", this.Nome);
            Dicionario.Add("EnderecoServidor", this.EnderecoServidor);
            Dicionario.Add("EnderecoLocal", this.EnderecoLocal);
            Dicionario.Add("RegAsm", this.RegAsm);
            Dicionario.Add("Gac", this.Gac);
            Dicionario.Add("RegSvr32", this.RegSvr32);
        }

        protected ArquivoDeAtualizacao(ObjetoSerializacao Dicionario)
        {
            Nome = Dicionario.Get<string>("Nome");
            EnderecoServidor = Dicionario.Get<string>("EnderecoServidor");
            EnderecoLocal = Dicionario.Get<string>("EnderecoLocal");
            RegAsm = Dicionario.Get<bool>("RegAsm");
            Gac = Dicionario.Get<bool>("Gac");
            RegSvr32 = Dicionario.Get<bool>("RegSvr32");
        }

        #endregion
    }
}
