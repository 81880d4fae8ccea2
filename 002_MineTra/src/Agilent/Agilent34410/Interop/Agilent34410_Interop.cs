/*
 * Declares the COM interfaces for a 34410 multimeter's IVI driver, in the same root-and-children
 * layout as the 34405 set but with a different feature mix. DC voltage exposes NPLC rather than
 * Range, and Display offers ClearDisplay instead of an enable flag. Measurement adds Abort, and
 * its Fetch returns an array of doubles. The root opens the session with Initialize, closes it
 * with Close, and hands out the calibration, voltage, measurement, system and display children
 * through properties. Calls go through vtable slots in declaration order, and that order differs
 * from the 34405 root, so each set fits only its own driver.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace Agilent.Agilent34410.Interop
{
    /// <summary>
    /// Identity, Utility, Initialize and Close come first and hold the lowest slots. Moving or
    /// adding any member shifts the slot of every member after it.
    /// </summary>
    [ComImport, Guid("44684457-AAC6-46AD-8C33-0832D50464CA"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgilent34410 : Ivi.Driver.Interop.IIviDriver
    {
        [DispId(1610678273)]
        Ivi.Driver.Interop.IIviDriverIdentity Identity
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610678274)]
        Ivi.Driver.Interop.IIviDriverUtility Utility
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// OptionString is Optional and may be omitted, while the resource name and the two flags
        /// are required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string ResourceName, [In] bool IdQuery, [In] bool Reset, [In, MarshalAs(UnmanagedType.BStr), Optional] string OptionString);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close();
        [DispId(1610743809)]
        IAgilent34410Calibration Calibration
        {
            [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743814)]
        IAgilent34410Voltage Voltage
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610743821)]
        IAgilent34410Measurement Measurement
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610743822)]
        IAgilent34410System System
        {
            [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743823)]
        IAgilent34410Display Display
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("347CD171-70A0-4951-8BBD-E3844D2C9B59"), TypeIdentifier]
    public interface IAgilent34410Calibration
    {
        [DispId(1610678281)]
        string Message
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// NPLC is a double that is read and written directly; no range property is declared for this
    /// model.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("5F9CAAAF-1E57-4C12-85DB-E7C8B4B471C1"), TypeIdentifier]
    public interface IAgilent34410DCVoltage
    {
        [DispId(1610678283)]
        double NPLC
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// The line number is passed through as an int, and no range is checked on this side.
    /// </summary>
    [Guid("37B1E48D-C71A-46D5-812E-E3D5F104ECF7"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
    public interface IAgilent34410Display
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearDisplay([In] int DisplayLine);
    }

    /// <summary>
    /// Initiate, Fetch and Abort are called through slots in this declared order.
    /// </summary>
    [Guid("A6B6005E-7118-45FC-BC63-17E4027D6222"), ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgilent34410Measurement
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Initiate();
        /// <summary>
        /// Returns an array of readings, not a single value, so callers must pick elements out of
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        double[] Fetch();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Abort();
    }

    /// <summary>
    /// SCPIVersion comes after SerialNumber and TimeoutMilliseconds here, so the slot order differs
    /// from the 34405 system interface even though the members match.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier, Guid("3582DE7C-00CF-4914-A735-14BCCC79EC59")]
    public interface IAgilent34410System
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForOperationComplete([In] int MaxTimeMilliseconds);
        [DispId(1610678291)]
        string SerialNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1610678292)]
        int TimeoutMilliseconds
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(1610678294)]
        string SCPIVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// DCVoltage is the one child, giving Voltage.DCVoltage.NPLC as the path to the setting.
    /// </summary>
    [Guid("220DA6AA-500B-42B6-BE1B-7286FBD97C05"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeIdentifier]
    public interface IAgilent34410Voltage
    {
        [DispId(1610678273)]
        IAgilent34410DCVoltage DCVoltage
        {
            [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }

}
