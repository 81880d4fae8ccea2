using System;
using System.Reflection;

namespace MineTra.Utilities
{
    /// <summary>
    /// Reads the information attributes of an assembly (product, copyright, company, description)
    /// and its version. A missing attribute gives an empty string.
    /// </summary>
    public class AssemblyInfoResolver
    {
        private readonly Assembly m_Assembly;

        public AssemblyInfoResolver(Assembly assembly)
        {
            m_Assembly = assembly;
        }

        public string Product
        {
            get { return GetAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty; }
        }

        public string Copyright
        {
            get { return GetAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty; }
        }

        public string Company
        {
            get { return GetAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty; }
        }

        public string Description
        {
            get { return GetAttribute<AssemblyDescriptionAttribute>()?.Description ?? string.Empty; }
        }

        /// <summary>
        /// The assembly version; it is written at the head of every saved project, and its major
        /// number tells the reader which project layout follows.
        /// </summary>
        public Version AssemblyVersion
        {
            get { return m_Assembly.GetName().Version; }
        }

        private T GetAttribute<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(m_Assembly, typeof(T));
        }
    }
}
