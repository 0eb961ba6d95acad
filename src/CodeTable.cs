/*
 * Keeps one static, shared table mapping string keys to integer codes.
 */
using System.Collections.Generic;

internal class CodeTable
{
    internal static Dictionary<string, int> Codes;
}
