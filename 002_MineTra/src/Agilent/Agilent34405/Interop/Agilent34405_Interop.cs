/*
 * Declares the COM interfaces that .NET code uses to drive a 34405 multimeter's IVI driver.
 * Initialize on the root interface opens a session and Close ends it. The root's properties hand
 * out child interfaces for calibration text, the front-panel display, measurement, system settings
 * and voltage. Measurement pairs Initiate with Fetch, which here returns a single double. All
 * interfaces are IUnknown-based, so each call goes through the vtable slot set by declaration
 * order, and each GUID must match the interface the registered driver exposes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace Agilent.Agilent34405.Interop
{
    /// <summary>
    /// Members bind to vtable slots by their order in this body, so inserting, removing or
    /// reordering any of them sends every later call to the wrong driver entry. TypeIdentifier
    /// makes this an embedded interop type, matched to other declarations by GUID rather than by
    /// assembly.
    /// </summary>
    [Guid("8FFD06E8-65D4-4266-996D-8C35035F477F"), InterfaceType((short)1), TypeIdentifier]
    [ComImport]
    public interface IAgilent34405 : Ivi.Driver.Interop.IIviDriver
    {
        [DispId(0x60010001)]
        Ivi.Driver.Interop.IIviDriverIdentity Identity
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010002)]
        Ivi.Driver.Interop.IIviDriverUtility Utility
        {
            [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// ResourceName, IdQuery and Reset are required, while OptionString is marked Optional and
        /// may be left out. Both strings cross to the driver as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string ResourceName, [In] bool IdQuery, [In] bool Reset, [Optional, MarshalAs(UnmanagedType.BStr), In] string OptionString);
        /// <summary>
        /// Ends the session that Initialize opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        [DispId(0x60020000)]
        IAgilent34405Calibration Calibration
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60020005)]
        IAgilent34405Display Display
        {
            [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        [DispId(0x60020009)]
        IAgilent34405Measurement Measurement
        {
            [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        [DispId(0x6002000d)]
        IAgilent34405System System
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60020010)]
        IAgilent34405Voltage Voltage
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Message is marshalled as a BSTR both when read and when written.
    /// </summary>
    [InterfaceType((short)1), Guid("A6BAC17A-C8D5-4261-A4D8-D53186284141"), ComImport, TypeIdentifier]
    public interface IAgilent34405Calibration
    {
        [DispId(0x60010005)]
        string Message
        {
            [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
    /// <summary>
    /// Range is the only DC voltage setting declared for this model; the 34410 declarations expose
    /// NPLC instead.
    /// </summary>
    [InterfaceType((short)1), TypeIdentifier, Guid("4F20FB57-3A75-440E-A6E0-03D5ACA4A9D1"), ComImport]
    public interface IAgilent34405DCVoltage
    {
        [DispId(0x60010006)]
        double Range
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }
    [InterfaceType((short)1), ComImport, Guid("169F3F28-F11B-418A-BF27-A7167C1869A7"), TypeIdentifier]
    public interface IAgilent34405Display
    {
        [DispId(0x60010000)]
        bool DisplayEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }
    /// <summary>
    /// Fetch returns one double here, where the 34410 variant returns an array, and no Abort is
    /// declared for this model.
    /// </summary>
    [InterfaceType((short)1), TypeIdentifier, Guid("D5F3110E-232C-496A-93E1-B40749F6C6B1"), ComImport]
    public interface IAgilent34405Measurement
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initiate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double Fetch();
    }
    [Guid("E7670840-2AFA-4A30-AB4B-29761ACB16A5"), InterfaceType((short)1), TypeIdentifier, ComImport]
    public interface IAgilent34405System
    {
        /// <summary>
        /// The wait limit is in milliseconds, the same unit as TimeoutMilliseconds below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForOperationComplete([In] int MaxTimeMilliseconds);
        [DispId(0x60010006)]
        string SCPIVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0x60010007)]
        string SerialNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0x60010008)]
        int TimeoutMilliseconds
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }
    /// <summary>
    /// DCVoltage is the only child, so the range is reached as Voltage.DCVoltage.Range from the
    /// root.
    /// </summary>
    [Guid("89F4F44F-7DB2-4ED4-89DA-230AC87B9C49"), InterfaceType((short)1), ComImport, TypeIdentifier]
    public interface IAgilent34405Voltage
    {
        [DispId(0x60010001)]
        IAgilent34405DCVoltage DCVoltage
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
