/*
 * Four process-wide static Hashtable fields, null until something assigns them.
 */
using System.Collections;

internal class SpellTables
{
    internal static Hashtable First;
    internal static Hashtable Second;
    internal static Hashtable Third;
    internal static Hashtable Fourth;
}
