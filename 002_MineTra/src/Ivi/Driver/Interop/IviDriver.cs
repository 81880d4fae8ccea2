namespace Ivi.Driver.Interop
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// INTERFACE: IIviDriver
    /// Root interface of every IVI-COM driver; the meter interfaces IAgilent34405 and
    /// IAgilent34410 derive from it. Only the members the program calls are embedded, and those
    /// are declared on the meter interfaces themselves (Identity, Utility, Initialize, Close), so
    /// nothing is declared here.
    /// </summary>
    [ComImport, InterfaceType((short) 1), TypeIdentifier, Guid("47ED5184-A398-11D4-BA58-000064657374")]
    public interface IIviDriver
    {
    }

    /// <summary>
    /// INTERFACE: IIviComponentIdentity
    /// Base of IIviDriverIdentity (driver Description, Revision and Vendor). The embedded
    /// IIviDriverIdentity declares the members it uses itself, so nothing is declared here.
    /// </summary>
    [ComImport, InterfaceType((short) 1), TypeIdentifier, Guid("47ED5185-A398-11D4-BA58-000064657374")]
    public interface IIviComponentIdentity
    {
    }
}
