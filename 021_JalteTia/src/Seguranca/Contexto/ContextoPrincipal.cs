/*
 * Keeps the current principal per web session when an HTTP session exists, and in the call context
 * otherwise. Under a session the getter never returns null: a missing entry is replaced by a new
 * Principal that is stored back. Without a session, the getter logs a debug line and returns null
 * unless the call context holds an IPrincipal.
 */
using System.Runtime.Remoting.Messaging;
using System.Web;
using System.Reflection;
using JalteTia.Utilitarios;
using JalteTia.Seguranca.Interfaces;

namespace JalteTia.Seguranca.Contexto
{
    public static class ContextoPrincipal
	{
        public const string CONTEXTOPRINCIPAL = "ContextoPrincipal";

        public static IPrincipal Principal {
            get {
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
				{
                    IPrincipal usuariologado = (IPrincipal)HttpContext.Current.Session[CONTEXTOPRINCIPAL];
				
					if (usuariologado == null)
					{
                        usuariologado = new Principal();
                        Principal = usuariologado;
					}

					return usuariologado;
                }
                else{
                    UtilitarioLogger.EscrevaLogDebug("Não entrou no trecho de contexto Http de principal", MethodBase.GetCurrentMethod().DeclaringType);
					// A value of any other type stored under the key is treated as absent, and
					// null is returned.
					if(CallContext.GetData(CONTEXTOPRINCIPAL) is IPrincipal)
                        return (IPrincipal) CallContext.GetData(CONTEXTOPRINCIPAL);
					else
                        return null;
				}
			}
			set
			{
                // Without session state the principal is kept in the call context, as the getter
                // reads it.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                    HttpContext.Current.Session[CONTEXTOPRINCIPAL] = value;
				else
					CallContext.SetData(CONTEXTOPRINCIPAL, value);
			}
		}
	}
}
