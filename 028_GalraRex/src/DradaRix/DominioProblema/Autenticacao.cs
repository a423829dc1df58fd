using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;

namespace DradaRix.DominioProblema
{
    /// <summary>
    /// The login context that CriadorConceitosIdentidadeAcesso creates (missing from the given
    /// code; written for the password screens). The legacy check compares the typed password with
    /// the one the credential was read with (usuario.senha, as stored).
    /// </summary>
    [Serializable]
    public class Autenticacao : IAutenticacao
    {
        public IEmpresa Empresa { get; set; }
        public ICredencial Credencial { get; set; }

        public bool AutenticacaoLegada(ICredencial credencial, string senha)
        {
            return string.Equals(credencial.Senha, senha);
        }
    }
}
