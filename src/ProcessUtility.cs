/*
 * Declares interop enums and sequential-layout structs that mirror Windows access-token
 * information types, covering elevation type, elevation state and integrity label.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace SQLintegrity
{
    internal enum TOKEN_ELEVATION_TYPE
    {
        /// <summary>
        /// Numbering starts at 1 to match the Windows values, so Full is 2 and Limited is 3.
        /// </summary>
        TokenElevationTypeDefault = 1,
        TokenElevationTypeFull,
        TokenElevationTypeLimited
    }

    internal enum SECURITY_IMPERSONATION_LEVEL
    {
        SecurityAnonymous,
        SecurityIdentification,
        SecurityImpersonation,
        SecurityDelegation
    }
	
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct TOKEN_ELEVATION
    {
        /// <summary>
        /// Zero means not elevated, and any nonzero value means elevated.
        /// </summary>
        public Int32 TokenIsElevated;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct SID_AND_ATTRIBUTES
    {
        /// <summary>
        /// Pointer into unmanaged token data, not a managed copy of the SID.
        /// </summary>
        public IntPtr Sid;
        public UInt32 Attributes;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct TOKEN_MANDATORY_LABEL
    {
        public SID_AND_ATTRIBUTES Label;
    }
}
