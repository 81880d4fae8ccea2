/*
 * Exposes the application's menu and toolbar actions as WPF routed commands. Each command is
 * created on the first read of its property and cached in a static field, so every later read
 * returns the same instance. Because bindings and handlers match a routed command by identity,
 * XAML and code that use the same property reach the same command object. Each command carries its
 * display text from the CommandTexts resources, a fixed name and this class as owner. The commands
 * hold no logic themselves; they only run where a CommandBinding in the element tree handles them.
 */
using MineTra.TextResources;
using System.Windows.Input;

namespace MineTra.Commands
{
    public static class ApplicationCommands
    {
        /// <summary>
        /// These backing fields stay null until the matching property is first read, and nothing
        /// here resets them afterwards.
        /// </summary>
        private static ICommand m_Exit;
        private static ICommand m_About;
        private static ICommand m_ReadTransmitter;
        private static ICommand m_WriteTransmitter;
        private static ICommand m_UpdateUSB;
        private static ICommand m_Monitor;
        private static ICommand m_SelectComport;

        public static ICommand Exit
        {
            get
            {
                if (m_Exit == null)
                {
                    m_Exit = new RoutedUICommand(CommandTexts.Exit, "Exit", typeof(ApplicationCommands));
                }
                return m_Exit;
            }
        }

        public static ICommand About
        {
            get
            {
                if (m_About == null)
                {
                    m_About = new RoutedUICommand(CommandTexts.About, "About", typeof(ApplicationCommands));
                }
                return m_About;
            }
        }

        public static ICommand ReadTransmitter
        {
            get
            {
                if (m_ReadTransmitter == null)
                {
                    m_ReadTransmitter = new RoutedUICommand(CommandTexts.Read, "ReadTransmitter", typeof(ApplicationCommands));
                }
                return m_ReadTransmitter;
            }
        }

        public static ICommand WriteTransmitter
        {
            get
            {
                if (m_WriteTransmitter == null)
                {
                    m_WriteTransmitter = new RoutedUICommand(CommandTexts.Write, "WriteTransmitter", typeof(ApplicationCommands));
                }
                return m_WriteTransmitter;
            }
        }

        public static ICommand UpdateUSB
        {
            get
            {
                if (m_UpdateUSB == null)
                {
                    m_UpdateUSB = new RoutedUICommand(CommandTexts.UpdateUSB, "UpdateUSB", typeof(ApplicationCommands));
                }
                return m_UpdateUSB;
            }
        }

        public static ICommand SelectComport
        {
            get
            {
                if (m_SelectComport == null)
                {
                    // Unlike the other commands, this one takes its text from the literal "ComX"
                    // rather than from a CommandTexts resource.
                    m_SelectComport = new RoutedUICommand("ComX", "SelectComport", typeof(ApplicationCommands));
                }
                return m_SelectComport;
            }
        }

        public static ICommand Monitor
        {
            get
            {
                if (m_Monitor == null)
                {
                    m_Monitor = new RoutedUICommand(CommandTexts.Monitor, "Monitor", typeof(ApplicationCommands));
                }
                return m_Monitor;
            }
        }
    }
}
