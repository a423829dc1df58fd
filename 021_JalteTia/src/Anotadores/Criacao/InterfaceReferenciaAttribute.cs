/*
 * Attribute that tags a class with one or more interface types, plus internal helpers that read
 * those tags back through reflection.
 */
using System;

namespace JalteTia.Anotadores.Criacao
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class InterfaceReferenciaAttribute : Attribute
    {
        private Type _tipoDaInterface;
        public InterfaceReferenciaAttribute(Type tipoDaInterface)
        {
            _tipoDaInterface = tipoDaInterface;
        }
        public Type TipoDaInterface
        {
            get { return _tipoDaInterface; }
        }
        internal static Object[] GetAttributes(Type tipo)
        {
            // Returns an empty array, not null, when the type carries no such attribute;
            // EstahNoTipo relies on this.
            return tipo.GetCustomAttributes(typeof(InterfaceReferenciaAttribute), false);
        }
        internal static bool EstahNoTipo(Type Tipo)
        {
            return GetAttributes(Tipo).Length != 0;
        }
    }
}
