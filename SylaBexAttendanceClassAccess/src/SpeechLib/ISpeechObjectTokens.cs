/*
 * Declares a COM-imported, enumerable collection of speech object tokens.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SpeechLib
{
    [Guid("9285B776-2E7B-4BC0-B53E-580EB6FA967F")]
    [TypeIdentifier]
    [ComImport]
    [DefaultMember("Item")]
    public interface ISpeechObjectTokens : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 and DefaultMember mark Item as the collection's default indexed accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        SpObjectToken Item([In] int Index);
    }
}
