using System;
using System.Collections.Generic;
using System.Linq;

namespace UltraWave_Suite.TimeManagement {
    /// <summary>
    /// Helper class for reflection features
    /// </summary>
    internal static class ReflectionHelper {

        /// <summary>
        /// Get list of instances from subclasses of given type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IEnumerable<T> CreateAllInstancesOf<T>() {
            // Scans only the assembly that contains ReflectionHelper. Every concrete class
            // assignable to T is included, T itself too if concrete. Each needs a public
            // parameterless constructor, otherwise Activator throws.
            return from type in typeof(ReflectionHelper).Assembly.GetTypes()
                   where typeof(T).IsAssignableFrom(type)
                   where !type.IsAbstract && type.IsClass
                   select (T)Activator.CreateInstance(type);
        }
    }
}
