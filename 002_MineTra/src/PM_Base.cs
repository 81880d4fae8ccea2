/*
 * Common base for the parameter classes. It holds the name, description, type, value text, length,
 * unit, destination and user fields that subclasses fill in, and exposes them read-only, leaving
 * Value for each subclass to define.
 */
using System.Windows;

using Microsoft.VisualBasic;

namespace MineTra
{
    public abstract class PM_Base
    {
        protected string PMDescr;
        protected string PMName;
        protected string PMType;
        protected string PMStringValue;
        protected ushort PMLength;
        protected string PmUnit;
        protected string PMHome;
        protected string PMUser;
        protected uint PMChecksum;

        public abstract object Value { get; set; }

        public string ParameterDescr
        {
            get { return PMDescr; }
        }

        public string ParameterType
        {
            get { return PMType; }
        }

        public string ParameterName
        {
            get { return PMName; }
        }

        /// <summary>
        /// Returns the length as text, for example "8" for a 32-bit parameter.
        /// </summary>
        public string ParameterLength
        {
            get { return PMLength.ToString(); }
        }

        public string StringValue
        {
            get { return PMStringValue; }
        }

        public string ParameterUnit
        {
            get { return PmUnit; }
        }

        public string ParameterDestination
        {
            get { return PMHome; }
        }

        public string ParameterUser
        {
            get { return PMUser; }
        }
    }
}
