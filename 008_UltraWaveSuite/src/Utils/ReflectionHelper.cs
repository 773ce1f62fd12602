/*
 * Uses reflection to create one object of each concrete class in this assembly assignable to a
 * requested type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UltraWave_Suite.Utils
{
    internal static class ReflectionHelper
    {
        public static IEnumerable<T> CreateAllInstancesOf<T>()
        {
            // Deferred query: each enumeration builds new objects, and a matching class without a
            // public parameterless constructor makes Activator throw.
            return (from t in typeof(ReflectionHelper).Assembly.GetTypes()
                    where typeof(T).IsAssignableFrom(t)
                    where !t.IsAbstract && t.IsClass
                    select (T)Activator.CreateInstance(t));
        }
    }
}
