// Stand-in for the UnityScript runtime that converted scripts call (Boo.Lang.Runtime.RuntimeServices,
// UnityScript.Lang.UnityBuiltins): `+` joins as UnityScript's does, and parseInt parses an integer.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static string Text(object o) => Convert.ToString(o, CultureInfo.InvariantCulture);
        public static string op_Addition(string a, object b) => a + Text(b);
        public static string op_Addition(object a, string b) => Text(a) + b;
        public static string op_Addition(string a, string b) => a + b;
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(string value) => int.Parse(value, CultureInfo.InvariantCulture);
    }
}
