/*
 * Creates any T through the constructor that matches the runtime types of the given arguments.
 */
using System;

namespace BRIREVAN.Fabricas
{
    public class FabricaIteradorConcreto
    {
        public static T Crie<T>(params object[] args)
        { 
            return (T) Activator.CreateInstance(typeof (T), args);
        }
    }
}
