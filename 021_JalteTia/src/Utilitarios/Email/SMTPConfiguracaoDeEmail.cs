/*
 * Holds the settings used to send mail over SMTP: server host and port, whether to authenticate,
 * default sender and reply-to addresses, user, an encrypted password and whether SSL is required.
 * It extends Configuracao and tags its editable properties with AtributoDefinicaoDePropriedade.
 * obtemInstancia hands out one lazily created shared instance, while the public constructor still
 * allows separate ones.
 */
#region USING_DIRECTIVES

using System;
using System.Net.Mail;
using JalteTia.Utilitarios;

using JalteTia.Anotadores.Email;
using JalteTia.DominioProblema.Valorados;
using JalteTia.Serializacao;
 

#endregion USING_DIRECTIVES

namespace JalteTia.Utilitarios.Email
    { 
    namespace	SMTP
        {
        [Serializable]
        public sealed class SMTPConfiguracaoDeEmail : Configuracao
            {
            #region INSTACE
            
            private static SMTPConfiguracaoDeEmail	instancia;
			
			#endregion
            
			/// <summary>
			/// Defaults before any property is set: empty host, port 0, no authentication and no
			/// addresses.
			/// </summary>
			private string                			_servidorHost = 			string.Empty;
			private int     			          	_porta = 					0;
			private bool					      	_utilizaAutenticacao = 		false;
			private EnderecoDeEmail			       	_fromPadrao = 				null;
			private EnderecoDeEmail 			    _reply = 					null;
			
			
			private string 							_user;
			/// <summary>
			/// Starts null and is created only when Senha is assigned.
			/// </summary>
			private SabreCadeiaCriptografada 		_pwd;
			
			// Exige que o servidor tenha SSL
			private bool 							_ssl;

            /// <summary>
            /// Field initializers run before the base constructor, so the defaults above are in
            /// place when Configuracao handles the dictionary.
            /// </summary>
            protected SMTPConfiguracaoDeEmail(ObjetoSerializacao Dicionario)
                : base( Dicionario )
                {
                }

			public SMTPConfiguracaoDeEmail() { }

            /// <summary>
            /// Implementa Singleton.
            /// </summary>
            public static SMTPConfiguracaoDeEmail obtemInstancia()
                {
                // Created on first call without locking.
                if(instancia == null)
                    instancia = new SMTPConfiguracaoDeEmail ();
                return instancia;
                }

           
			[AtributoDefinicaoDePropriedade( "2", "validaServidorHost", "Servidor SMTP", true)]
            public string ServidorHost
                {
                get
                    {
                    return _servidorHost;
                    }
                set
                    {
                    _servidorHost = value;
                    }
                }

			[AtributoDefinicaoDePropriedade( "3", "validaPorta", "Porta de Comunicação", true)]
			public int Porta
				{
				get
					{
					return _porta;
					}
				set
					{
					_porta = value;
					}
				}

			[AtributoDefinicaoDePropriedade( "1", "validaUtilizaAutenticação", "Utiliza Autenticação", true)]
			public bool UtilizaAutenticacao
				{
				get
					{
					return _utilizaAutenticacao;
					}
				set
					{
					_utilizaAutenticacao = value;
					}
				}

			[AtributoDefinicaoDePropriedade( "3", "", "Remetente Padrão", false)] 
			public EnderecoDeEmail FromPadrao
				{
				get
					{
					return _fromPadrao;
					}
				set
					{
					_fromPadrao = value;
					}
				}
				
			[AtributoDefinicaoDePropriedade( "3", "", "Responder Para", false)]
			public EnderecoDeEmail ReplyTo
				{
				get
					{
					return _reply;
					}
				set
					{
					_reply = value;
					}
				}

			[AtributoDefinicaoDePropriedade("1", "", "Usuário", true)]
			public string Usuario
				{
				get
					{
					return _user;
					}
				set
					{
					_user = value;
					}
				}

			[AtributoDefinicaoDePropriedade("1", "", "Senha", true)]
			public string SenhaCriptografada
				{
				get
					{
					// Reads through _pwd, so Senha must have been assigned first; otherwise _pwd
					// is null and this throws NullReferenceException.
					return _pwd.StringSegura;
					}
				set
					{
					// Also needs _pwd to exist already; it updates the existing
					// SabreCadeiaCriptografada rather than creating one.
					_pwd.StringSegura = value;
					}
				}
			
			/// <summary>
			/// Unlike the properties above, Senha and SSL carry no AtributoDefinicaoDePropriedade.
			/// </summary>
			public string Senha
				{
				get
					{
					return _pwd.ToString ();
					}
				set
					{
					// Replaces _pwd with the result of SabreCadeiaCriptografada's conversion from
					// string.
					_pwd = (SabreCadeiaCriptografada) value;
					}
				}

			public bool SSL
				{
				get
					{
					return _ssl;
					}
				set
					{
					_ssl = value;
					}
				}

            }
        }
    }
