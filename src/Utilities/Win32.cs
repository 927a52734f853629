/*
 * COM interop declarations for the shell's autocomplete object. AUTOCOMPLETEOPTIONS values are bit
 * flags that callers combine with OR and pass to SetOptions. IAutoComplete2 is bound to an edit
 * control's window handle and a completion source through Init.
 */
using System;
using System.Runtime.InteropServices;

namespace ElneVio.Utilities
{
    [Flags]
    public enum AUTOCOMPLETEOPTIONS
    {
        ACO_NONE = 0,
        ACO_AUTOSUGGEST = 0x1,
        ACO_AUTOAPPEND = 0x2,
        ACO_SEARCH = 0x4,
        ACO_FILTERPREFIXES = 0x8,
        ACO_USETAB = 0x10,
        ACO_UPDOWNKEYDROPSLIST = 0x20,
        ACO_RTLREADING = 0x40,
        ACO_WORD_FILTER = 0x80,
        ACO_NOPREFIXFILTERING = 0x100
    }
    /// <summary>
    /// COM calls go through vtable slots, so these methods must stay in this declared order and
    /// must not be reordered.
    /// </summary>
    [ComImport]
    [Guid("EAC04BC0-3791-11D2-BB95-0060977B464C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoComplete2
    {
        /// <summary>
        /// PreserveSig makes each method return the raw HRESULT as an int instead of throwing, so
        /// callers must check the result themselves.
        /// </summary>
        [PreserveSig]
        int Init(
            [In] IntPtr hwndEdit,
            [In, MarshalAs(UnmanagedType.IUnknown)] object punkACL,
            [In, MarshalAs(UnmanagedType.LPWStr)] string pwszRegKeyPath,
            [In, MarshalAs(UnmanagedType.LPWStr)] string pwszQuickComplete);

        [PreserveSig]
        int Enable(bool value);

        [PreserveSig]
        int SetOptions(AUTOCOMPLETEOPTIONS dwFlag);

        [PreserveSig]
        int GetOptions(out AUTOCOMPLETEOPTIONS pdwFlag);
    }
}
