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
        public sealed class CriadorLantaTra
            {
			#region INSTANCIA
            private static CriadorLantaTra            _instancia;
			
            private CriadorLantaTra()
                {
                }

            public static CriadorLantaTra Instancia
                {
                get
                    {
                    if ( _instancia == null )
                        _instancia = new CriadorLantaTra ();
                    return _instancia;
                    }
                }
			#endregion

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
