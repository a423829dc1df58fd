/*
 * Declarative security attribute for methods and classes that turns the current principal's state
 * into a permission. CreatePermission returns a permission whose Demand throws an authentication
 * error when nobody is signed in, one whose Demand throws an authorization error when the
 * principal rejects this attribute's Id, and null otherwise. Both private permission classes share
 * a base that answers set operations trivially and builds a fixed XML description.
 */
using JalteTia.Excecoes.Seguranca;
using JalteTia.Seguranca.Contexto;
using System;
using System.Security;
using System.Security.Permissions;

namespace JalteTia.Seguranca.Autorizacao
{
    /// <summary>
    /// Atributo para solicitações de segurança, anotado em Método e/ou Classe.
    /// </summary>
    /// <remarks>
    /// Elimina a necessidade de adicionar trechos lógicos de controle de segurança                 
    /// </remarks>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class,
       AllowMultiple = true, Inherited = true)]
    public class AutorizacaoAttribute : CodeAccessSecurityAttribute
    {
        /// <summary>
        /// This identifier is passed to EstaAutorizado; it can be given as a named argument where
        /// the attribute is applied.
        /// </summary>
        private string _Id;

        public AutorizacaoAttribute(SecurityAction action)
            : base(action)
        {

        }

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public override System.Security.IPermission CreatePermission()
        {
            // The null check must come first, because the next branch calls EstaAutorizado on the
            // principal.
            if (ContextoPrincipal.Principal == null)
            {
                return new UsuarioNaoAutenticado();
            }
            else if (!ContextoPrincipal.Principal.EstaAutorizado(this.Id))
            {
                return new UsuarioNaoAutorizado();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Base for the two denial permissions; only Demand differs between them.
        /// </summary>
        private abstract class PermissaoAbstrata : IPermission
        {
            public abstract void Demand();
            public IPermission Copy()
            {
                // Shallow copy; neither the base nor the two subclasses have fields, so the copy
                // behaves like the original.
                return (IPermission)this.MemberwiseClone();
            }
            /// <summary>
            /// Ignores its input; nothing is restored from XML.
            /// </summary>
            public void FromXml(SecurityElement elem)
            {
            }
            /// <summary>
            /// Intersect and Union return this instance whatever the target, and IsSubsetOf returns
            /// true for every target.
            /// </summary>
            public IPermission Intersect(IPermission target)
            {
                return this;
            }
            public bool IsSubsetOf(IPermission target)
            {
                return true;
            }
            public IPermission Union(IPermission target)
            {
                return this;
            }
            public SecurityElement ToXml()
            {
                // Create new element
                SecurityElement xmlElement = new SecurityElement("RootTag", "XML security tree");
                // creationdate becomes an attribute, while destroytime becomes a child element one
                // second later; both use DateTime.Now formatted with the current culture.
                AddAttribute(xmlElement, "creationdate", System.DateTime.Now.ToString());
                AddChildElement(xmlElement, "destroytime", System.DateTime.Now.AddSeconds(1).ToString());

                // Create a child element
                SecurityElement childElement = new SecurityElement("WindowsMembership.WindowsRole");
                // Set directly, skipping the validity check that AddAttribute applies.
                childElement.AddAttribute("version", "1.00");
                AddChildElement(childElement, "BabyElement", "This is a child element");
                AddAttribute(childElement, "creationdate", System.DateTime.Now.ToString());

                // Add child to parent
                xmlElement.AddChild(childElement);

                // Return element object
                return xmlElement;
            }
            /// <summary>
            /// Adds the attribute only when both the name and the value pass SecurityElement's
            /// checks; otherwise the element comes back unchanged and no error is raised. A null
            /// element is returned as null.
            /// </summary>
            private static SecurityElement AddAttribute(SecurityElement xmlElement, string attributeName, string attributeValue)
            {
                if (null != xmlElement)
                {
                    if (SecurityElement.IsValidAttributeName(attributeName) && SecurityElement.IsValidAttributeValue(attributeValue))
                    {
                        xmlElement.AddAttribute(attributeName, attributeValue);
                    }
                }

                return xmlElement;
            }
            /// <summary>
            /// Adds a new child element.
            /// </summary>
            private static SecurityElement AddChildElement(SecurityElement parentElement, string tagName, string tagText)
            {
                if (null != parentElement)
                {
                    // Text that contains characters XML does not allow is escaped rather than
                    // rejected.
                    if (!SecurityElement.IsValidText(tagText))
                    {
                        tagText = SecurityElement.Escape(tagText);
                    }

                    // An invalid tag name is skipped silently.
                    if (SecurityElement.IsValidTag(tagName))
                    {
                        // A second child with an existing tag is added only when its text differs,
                        // so two calls with identical text leave a single child.
                        SecurityElement existingChildElement = parentElement.SearchForChildByTag(tagName);
                        if (null != existingChildElement)
                        {
                            string previousInnerText = parentElement.SearchForTextOfTag(tagName);
                            if (!previousInnerText.Equals(tagText))
                            {
                                parentElement.AddChild(new SecurityElement(tagName, tagText));
                            }
                        } // else no element with this tag name exists
                        else
                        {
                            parentElement.AddChild(new SecurityElement(tagName, tagText));
                        }
                    }
                }

                return parentElement;
            }
        }
        /// <summary>
        /// CreatePermission chooses this one when no principal exists.
        /// </summary>
        private class UsuarioNaoAutenticado : PermissaoAbstrata
        {
            public override void Demand(){throw new AutenticacaoException();}
        }
        /// <summary>
        /// CreatePermission chooses this one when the principal does not authorize Id.
        /// </summary>
        private class UsuarioNaoAutorizado : PermissaoAbstrata
        {
            public override void Demand(){throw new AutorizacaoException();}
        }
    }
}
