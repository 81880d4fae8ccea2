using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace WelbeRel
{
    /// <summary>
    /// Writes and removes the registry entries under HKEY_CLASSES_ROOT\CLSID\{guid} that make a
    /// COM host (VB6, Office, a container of ActiveX controls) list and create the control.
    /// Called from the control's ComRegisterFunction and ComUnregisterFunction.
    /// </summary>
    internal sealed partial class ComRegistration
    {
        // OLEMISC_RECOMPOSEONRESIZE | OLEMISC_CANTLINKINSIDE | OLEMISC_INSIDEOUT
        // | OLEMISC_ACTIVATEWHENVISIBLE | OLEMISC_SETCLIENTSITEFIRST
        private const int MiscStatusValue = 131457;

        private ComRegistration()
        {
        }

        internal static void RegisterControl(Type t)
        {
            string key = @"CLSID\" + t.GUID.ToString("B");
            Assembly asm = t.Assembly;
            using (RegistryKey subkey = Registry.ClassesRoot.CreateSubKey(key))
            {
                subkey.SetValue("", t.FullName, RegistryValueKind.String);
                using (RegistryKey controlKey = subkey.CreateSubKey("Control"))
                {
                }
                using (RegistryKey serverKey = subkey.CreateSubKey("InprocServer32"))
                {
                    serverKey.SetValue("", "mscoree.dll", RegistryValueKind.String);
                    serverKey.SetValue("ThreadingModel", "Apartment", RegistryValueKind.String);
                    serverKey.SetValue("Class", t.FullName, RegistryValueKind.String);
                    serverKey.SetValue("Assembly", asm.FullName, RegistryValueKind.String);
                    serverKey.SetValue("RuntimeVersion", asm.ImageRuntimeVersion, RegistryValueKind.String);
                    serverKey.SetValue("CodeBase", asm.CodeBase, RegistryValueKind.String);
                }
                using (RegistryKey miscKey = subkey.CreateSubKey("MiscStatus"))
                {
                    miscKey.SetValue("", MiscStatusValue.ToString(), RegistryValueKind.String);
                }
                // The icon shown in the host's toolbox: the Win32 resource 101 of the assembly.
                using (RegistryKey bitmapKey = subkey.CreateSubKey("ToolboxBitmap32"))
                {
                    bitmapKey.SetValue("", asm.Location + ", 101", RegistryValueKind.String);
                }
                // The type library id is the assembly's Guid, its version the assembly's major.minor.
                using (RegistryKey typeLibKey = subkey.CreateSubKey("TypeLib"))
                {
                    GuidAttribute libId = (GuidAttribute)Attribute.GetCustomAttribute(asm, typeof(GuidAttribute));
                    typeLibKey.SetValue("", new Guid(libId.Value).ToString("B"), RegistryValueKind.String);
                }
                using (RegistryKey versionKey = subkey.CreateSubKey("Version"))
                {
                    Version version = asm.GetName().Version;
                    versionKey.SetValue("", string.Format("{0}.{1}", version.Major, version.Minor), RegistryValueKind.String);
                }
            }
        }

        internal static void UnregisterControl(Type t)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + t.GUID.ToString("B"), false);
        }
    }
}
