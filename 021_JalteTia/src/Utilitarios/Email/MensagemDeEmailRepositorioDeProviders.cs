/*
 * Repository of e-mail providers with one shared, eagerly created instance; the public constructor
 * still allows others.
 */
#region USING_DIRECTIVES

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

using JalteTia.DominioProblema.Interfaces;
using JalteTia.Utilitarios.Email;
using JalteTia.Serializacao;
 

#endregion USING_DIRECTIVES

namespace JalteTia.Utilitarios.Email
    {
    namespace Persistencia
        {
        [Serializable]
        public class MensagemDeEmailRepositorioDeProviders
            {
			#region INSTANCIA
			
			private static MensagemDeEmailRepositorioDeProviders _Instancia = new MensagemDeEmailRepositorioDeProviders();
			
			
            public MensagemDeEmailRepositorioDeProviders()
                {
                }

            public ICollection<String> ObtenhaListaId()
                {
                // The known provider ids: a fixed one-element array with "SMTP", created anew on
                // each call.
                return new string[] { "SMTP" };
                }

            public static MensagemDeEmailRepositorioDeProviders Instancia
                {
                get
                    {
                    return _Instancia;
                    }
                }
			
			#endregion

            public void graveProvider(IProvider provider)
                {
                // Serializes the provider with SabreSerializacao into an in-memory stream, which
                // is closed right after.
                Stream x = new MemoryStream();
                SabreSerializacao sabreSerializacao = new SabreSerializacao();
                sabreSerializacao.Serialize(x, provider);
                x.Close();
                }

            public IProvider obtenhaProvider()
                {
                // Returns the shared ProvedorNulo instance.
                return ProvedorNulo.Instancia;
                }
            }
        }
    }
