/*
 * Declares a four-byte sequential native value type whose static helpers take raw pointers and
 * pass copying and releasing straight through to Module1 functions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeInterop
{
   [NativeCppClass][DebugInfoInPDB][StructLayout(LayoutKind.Sequential, Size = 4)] [MiscellaneousBits(64)] unsafe struct NativeValue
   {
       [SpecialName] public static void CopyFrom(NativeValue* p, NativeValue* s) => Module1.afg(p, s);
       [SpecialName] public static void Release(NativeValue* p) => Module1.afh(p);
   }
}
