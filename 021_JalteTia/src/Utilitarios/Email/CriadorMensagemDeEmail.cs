/*
 * Lazily created single factory that maps a provider name to an e-mail provider.
 */
#region USING_DIRECTIVES

using System;

using JalteTia.Utilitarios;
using JalteTia.Utilitarios.Email;
using JalteTia.Utilitarios.Email.SMTP;
 

#endregion USING_DIRECTIVES

namespace JalteTia.Utilitarios.Email
    { 
    namespace Fabrica
        { 
        public sealed class CriadorMensagemDeEmail
            {
			#region INSTANCIA
            private static CriadorMensagemDeEmail            _instancia;
			
            private CriadorMensagemDeEmail()
                {
                }

            public static CriadorMensagemDeEmail Instancia
                {
                get
                    {
                    // Created on first access without locking.
                    if ( _instancia == null )
                        _instancia = new CriadorMensagemDeEmail ();
                    return _instancia;
                    }
                }
			#endregion

            /// <summary>
            /// Only the exact, case-sensitive name "SMTP" gives a provider, a new one per call.
            /// Other non-empty names get the shared ProvedorNulo, and null or empty throws
            /// ArgumentException.
            /// </summary>
            public IProvider obtenhaProvider(string tipo)
                {
                if(String.IsNullOrEmpty(tipo))
                    throw new ArgumentException("Provider de e-mail inválido ou não informado!");

                if (tipo == "SMTP")
                    return new ProviderDeEmailSMTP();

                else
                    return ProvedorNulo.Instancia;

                }
            }
        }
    }
