using System.Runtime.InteropServices;

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("2f0c6a3e-8b1d-4c57-9e2a-6d4b7f1c3a58")]
