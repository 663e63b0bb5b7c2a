/*
 * Declares two internal string constants and nothing else.
 */
using Realms; 

internal class SELROZOAnywhereDataService_ProcessedByFody
{
        internal const string FodyVersion = "6.8.0.0";
        internal const string Realm = "11.6.1.0";
}
