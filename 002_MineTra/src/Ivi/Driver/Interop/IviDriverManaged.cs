/*
 * Declares two COM interfaces for calling an instrument driver: one reads identity strings and the
 * other resets the instrument and runs its self-test. Both bind through the vtable because
 * InterfaceType 1 is IUnknown-based, so declaration order fixes each member's slot, and reordering
 * members would call the wrong methods.
 */
namespace Ivi.Driver.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// INTERFACE: IIviDriverIdentity 
    /// Instrument Qualified Model
    /// Revision information ---
    /// Vendor Information ---
    /// Instrument Manufacturer 
    /// Instrument Firmware Version
    /// </summary>
    [TypeIdentifier, ComImport, InterfaceType((short) 1), Guid("47ED5186-A398-11D4-BA58-000064657374")]
    public interface IIviDriverIdentity : IIviComponentIdentity
    {
        /// <summary>
        /// Each getter returns a BSTR that the marshaller converts to a managed string. The 0x6001
        /// DispIds set these three apart from the 0x6002 instrument properties below.
        /// </summary>
        [DispId(0x60010000)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60010001)]
        string Revision { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60010002)]
        string Vendor { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020000)]
        string InstrumentManufacturer { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        string InstrumentModel { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020002)]
        string InstrumentFirmwareRevision { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// INTERFACE :IIviDriverUtility
    /// Instrument Reset 
    /// Self Test
    /// </summary>

    [ComImport, InterfaceType((short) 1), TypeIdentifier, Guid("47ED5189-A398-11D4-BA58-000064657374")]
    public interface IIviDriverUtility
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// Both arguments are passed by reference in and out, so the driver overwrites the caller's
        /// result code and message.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelfTest([In, Out] ref int TestResult, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string TestMessage);
    }
}
