/*
 * Copies the current process environment variables into a new dictionary keyed by variable name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlbeTia.Utilities.AppDomainUtils
{
    public class EnviromentVariables
    {
        public static Dictionary<string, string> GetEnvironmentVariables()
        {
            // The result uses the default comparer, so name lookups are case-sensitive on every
            // platform.
            return Environment.GetEnvironmentVariables().Cast<System.Collections.DictionaryEntry>()
                .ToDictionary(kvp => (string)kvp.Key, kvp => (string)kvp.Value);
        }
    }
}
